/// <summary>
/// 值对象基类。
/// </summary>
public class BaseVO
{
}
