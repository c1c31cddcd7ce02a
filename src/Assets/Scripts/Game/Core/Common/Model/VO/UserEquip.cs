/*
 * Declares GemInfo and UserEquip, private-field value objects for equipment state; UserEquip
 * derives from BaseVO and holds lists of AttrInfo and GemInfo entries.
 */
using System.Collections.Generic;

using Assets.Scripts.Game.Core.Common.Model.VO;

namespace Assets.Scripts.Game.Core.Common.Model.VO
{
	class GemInfo
	{
		private int position;

		private int gemId;        

	}


	class UserEquip : BaseVO
	{
		private int itemId;

		private int strength;

		private int strengthItemCount;

		private int starLevel;

		private int starExp;

		private int godlyAttrId;

		private int starLevel2;

		private int starExp2;

		private int godlyAttrId2;

		private List<AttrInfo> attrInfos;

		private List<GemInfo> gemInfos;

		private int status;
	}
}
