/// <summary>
/// 竞技场抽象视图类
/// </summary>
public abstract class AbstractArenaTabView : BaseUIContent
{
}
