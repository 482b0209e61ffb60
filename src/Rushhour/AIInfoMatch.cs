/*
 * Holds one AI opponent's settings for a match. The constructor passes them straight into the
 * inherited AIInfo fields, and callers attach a RoleInfo afterwards with SetRoleInfo.
 */
using UnityEngine;

public class AIInfoMatch : AIInfo {

	public AIInfoMatch(int id,int gid,int levelId,int aiLevel,int carId,int carPaintId,int aiGroup,int aiCompensate,int aiRotate,
		int ain2oAmount,string aiRhythmType, int aiCrush, int aiBlock,int aiUnfollow,int maxSpeed,int accele) {
	
		mId = id;
		mGID = gid;
		mLevelId = levelId;
		mAILevel = aiLevel;
		mCarId = carId;
		mCarPaintId = carPaintId;
		mAIGroup = aiGroup;
		mAIRotate = aiRotate;
		mAIRhythmType = aiRhythmType;
		mAICompensate = aiCompensate;
		mAIN2OAmount = ain2oAmount;
        mAICrush = aiCrush;
        mAIBlock = aiBlock;
        mAIUnfollow = aiUnfollow;
		mMaxSpeed = maxSpeed;
		mAccele = accele;
	}
	private RoleInfo roleInfo;
	/// <summary>
	/// Returns null until SetRoleInfo has been called.
	/// </summary>
	public override RoleInfo RoleInfo{
		get{
			return roleInfo;}
	}
	public void SetRoleInfo(RoleInfo info){
		roleInfo = info;
	}
}
