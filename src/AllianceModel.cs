/*
 * Holds the client's latest copy of alliance data from the server, namely the info reply, the
 * member list, the has-alliance flag and the player's own member entry, which AllianceCommand
 * fills and the alliance views read.
 */
using System.Collections.Generic;

public class AllianceModel:BaseModel
{
    private Alliance.HPAllianceInfoS allianceInfo;
    //公会成员列表
    private List<Alliance.AllianceMember> allianceMembers;
    // 是否有公会
    public bool HasAlliance;
    public Alliance.AllianceMember MyMemberInfo;
    
    public void setAllianceInfo(Alliance.HPAllianceInfoS allianceInfo)
    {
        this.allianceInfo = allianceInfo;
    }

    public Alliance.HPAllianceInfoS GetMyAllianceInfo()
    {
        return allianceInfo;
    }

    public void setAllianceMembers(List<Alliance.AllianceMember> allianceMembers)
    {
        this.allianceMembers = allianceMembers;
    }
    public List<Alliance.AllianceMember> GetMembers()
    {
        return allianceMembers;
    }
	/// <summary>
	/// Linear scan by id that returns the first match or null; setAllianceMembers must have been
	/// called first, since foreach over a null list throws.
	/// </summary>
	public Alliance.AllianceMember GetAllianceMemberById(int id){
		foreach(Alliance.AllianceMember member in allianceMembers){
			if (member.id == id){
				return member;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Decided from the stored info alone, separately from HasAlliance: no info or an id of 0
	/// counts as no alliance.
	/// </summary>
	public bool IsHaveAlliance(){
		if (allianceInfo == null){
			return false;
		}
		if(allianceInfo.id == 0){
			return false;
		}
		return true;
	}
	/// <summary>
	/// Returns 0 when no info has been stored.
	/// </summary>
	public long getBossLeftTime(){
		if (allianceInfo != null){
			return allianceInfo.bossTime;
		}		
		return 0;
	}
}
