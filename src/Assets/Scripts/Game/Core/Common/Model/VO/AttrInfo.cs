/*
 * Declares AttrInfo, a value object with private attribute type and value fields.
 */
namespace Assets.Scripts.Game.Core.Common.Model.VO
{
    class AttrInfo
    {
        private int attrType;
        private int value;
    }
}
