/*
 * Tracks which car is selected and which range of car ids may be chosen, using the tables in
 * CarInfoData. Init must run first: it groups the cars into mListInfo by class, from class 3 down
 * to class 0, so class k sits at list index 3 - k, and it unlocks the first car. CarMinIndex and
 * CarMaxIndex recompute the allowed range on each read, from either the selected level's limit or
 * the current award-rank entry. ChangeCar wraps the selection inside that range, and ChangeCarById
 * then updates the class, the in-class position and GameSettings.IndexCarItem.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 总共16辆车辆，
/// 其中分成4个档次，4个同类型的车是属于同等级，
/// 其他方面都UpgradeInfo.cs的数据相关
/// </summary>
public class CarInfoManager
{
    private static UIEventListener.VoidDelegate delShowStore;
    private static CommonController commonController;
    private static int mCarMinIndex, mCarMaxIndex;
    public static int AwardRankFitCarIndex
    {
        get
        {
            // Outside an award rank, and for unlisted limit types, this stays 0. Type 0 gives the
            // last car, types 1/3/5 the car whose GID matches the limit (0 if none), and types
            // 2/4/6 the last car of the limited class.
            int index = 0;
            if (SceneConstant.isAwardRank)
            {
                switch (AwardRankManager.CurrentEntity.GetLimitTypeId())
                {
                    case 0://没有汽车限定
                        index = CarInfoData.datas.Length - 1;
                        break;
                    case 1://具体汽车的类别
                    case 3:
                    case 5:
                        CarInfo _carInfo = GetCarInfoByGID(AwardRankManager.CurrentEntity.carLimitValue.Value);
                        if (_carInfo != null)
                            index = _carInfo.Id;
                        break;
                    case 2://汽车类型
                    case 4:
                    case 6:
                        List<CarInfo> carInfoList = GetCurrentCarClassListInfo(AwardRankManager.CurrentEntity.GetLimitClassId());
                        index = carInfoList[carInfoList.Count - 1].Id;
                        break;
                }
            }
            return index;
        }
    }
    public static int CarMinIndex
    {
        get
        {
            // For a level, limit type 5 uses LimitId as the car id and type 6 the first car of
            // class LimitId. For an award rank, types 6 and 5 do the same with the entry's class
            // or GID, but only when both limit fields are set. Every other case gives 0.
            if (!SceneConstant.isAwardRank)
            {
                mCarMinIndex = 0;
                if (LevelInfoManager.GetSelectedLevelInfo().LimitType.Id == 5)
                    mCarMinIndex = LevelInfoManager.GetSelectedLevelInfo().LimitId;
                else if (LevelInfoManager.GetSelectedLevelInfo().LimitType.Id == 6)
                {
                    List<CarInfo> carClassList = GetCurrentCarClassListInfo(LevelInfoManager.GetSelectedLevelInfo().LimitId);
                    mCarMinIndex = carClassList[0].Id;
                }
            }
            else
            {
                mCarMinIndex = 0;
                if (AwardRankManager.CurrentEntity.carLimitType != null
                    && AwardRankManager.CurrentEntity.carLimitValue != null)
                {
                    int typeId = AwardRankManager.CurrentEntity.GetLimitTypeId();
                    if (typeId == 6)//车辆类型
                    {
                        List<CarInfo> carClassList = GetCurrentCarClassListInfo(AwardRankManager.CurrentEntity.GetLimitClassId());
                        mCarMinIndex = carClassList[0].Id;
                    }
                    else if (typeId == 5)//具体车辆
                    {
                        CarInfo _carInfo = GetCarInfoByGID(AwardRankManager.CurrentEntity.carLimitValue.Value);
                        if (_carInfo != null)
                            mCarMinIndex = _carInfo.Id;
                    }
                }
            }
            return mCarMinIndex;
        }
    }
    public static int CarMaxIndex
    {
        get
        {
            if (!SceneConstant.isAwardRank)
            {
                // Defaults to the last id, 15. Types 4/6 give the last car of the class and types
                // 3/5 give the car itself. For example, a level limit of type 6 on class 2 yields
                // the range 3..5, and type 5 with LimitId 7 yields 7..7.
                mCarMaxIndex = CarInfoData.datas.Length - 1;
                if (LevelInfoManager.GetSelectedLevelInfo().LimitType.Id == 4 || LevelInfoManager.GetSelectedLevelInfo().LimitType.Id == 6)
                {
                    List<CarInfo> carClassList = GetCurrentCarClassListInfo(LevelInfoManager.GetSelectedLevelInfo().LimitId);
                    mCarMaxIndex = carClassList[carClassList.Count - 1].Id;
                }
                if (LevelInfoManager.GetSelectedLevelInfo().LimitType.Id == 3 || LevelInfoManager.GetSelectedLevelInfo().LimitType.Id == 5)
                    mCarMaxIndex = LevelInfoManager.GetSelectedLevelInfo().LimitId;
            }
            else
            {
                mCarMaxIndex = CarInfoData.datas.Length - 1;
                if (AwardRankManager.CurrentEntity.carLimitType != null
                    && AwardRankManager.CurrentEntity.carLimitValue != null)
                {
                    int typeId = AwardRankManager.CurrentEntity.GetLimitTypeId();
                    if (typeId == 6 || typeId == 4)//车辆类型
                    {
                        List<CarInfo> carClassList = GetCurrentCarClassListInfo(AwardRankManager.CurrentEntity.GetLimitClassId());
                        mCarMaxIndex = carClassList[carClassList.Count - 1].Id;
                    }
                    else if (typeId == 3 || typeId == 5)//具体车辆
                    {
                        CarInfo _carInfo = GetCarInfoByGID(AwardRankManager.CurrentEntity.carLimitValue.Value);
                        if (_carInfo != null)
                            mCarMaxIndex = _carInfo.Id;
                    }
                }
            }
            return mCarMaxIndex;
        }
    }

    //不同的车辆的类别，保存了每个种类下也得车辆信息和档次信息
    private static List<List<CarInfo>> mListInfo = new List<List<CarInfo>>();
    /// <summary>
    /// Position of the current car within its class list; set by ChangeCarById and
    /// ChangeCarByClassId.
    /// </summary>
    private static int mCurrentCarIndex = 0;//当前车辆的Index，所有分类的车辆无序Index
    private static int mCurrentCarId = 0;//当前车辆Id，所有分类的车辆有序Id
    private static int mCurrentClassIndex = 0;//当前车类别，从0-D开始

    public static void Init()
    {//从类型3开始初始化到类型0
        // Counting down places class k at index 3 - k, which GetCurrentCarClassListInfo and
        // ChangeCarById rely on.
        for (int i = 3; i >= 0; i--)
        {
            List<CarInfo> listCars = new List<CarInfo>();
            for (int j = 0; j < CarInfoData._ID_MAX; j++)
            {
                if (CarInfoData.datas[j].ClassType.Id == i)
                {
                    listCars.Add(CarInfoData.datas[j]);
                }
            }
            mListInfo.Add(listCars);
        }
        // Runs on each Init with a null message, so the first car is always unlocked and no toast
        // is shown.
        CarInfoData.datas[CarInfoData.CAR_CAMARO].UnlockCarImmediately(null);
        // Only the id is restored here; the class and in-class position keep their defaults until
        // a ChangeCar method runs.
        mCurrentCarId = GameSettings.IndexCarItem;
    }

    /// <summary>
    /// 获取当前车辆的列表
    /// </summary>
    /// <returns></returns>
    public static List<List<CarInfo>> GetCarList()
    {
        return mListInfo;
    }

    /// <summary>
    /// 根据分类获取当前车辆类别下的其他信息
    /// </summary>
    /// <param name="classTypeId"></param>
    /// <returns></returns>
    public static List<CarInfo> GetCurrentCarClassListInfo(int classTypeId)
    {
        // For example, class 0 maps to mListInfo[3], which holds ids 11 to 15.
        return mListInfo[3 - classTypeId];
    }

    /// <summary>
    /// 获取当前车辆GameId
    /// </summary>
    /// <returns></returns>
    public static int CurrentCarId()
    {
        return mCurrentCarId;
    }

    /// <summary>
    /// 获取当前车辆在当前类型里的Index
    /// </summary>
    /// <returns></returns>
    public static int CurrentCarIndex()
    {
        return mCurrentCarIndex;
    }

    public static int CurrentCarClassIndex()
    {
        return mCurrentClassIndex;
    }

    /// <summary>
    /// 改变当前车辆的全局id
    /// 这里没有了当前类型，所以不会在里面判断每种类别的上下限，
    /// 只有不同车的上限和下限根据当前的等级设置限制
    /// </summary>
    /// <param name="move">根据当前移动的个数进行移动，最小只能是1</param>
    public static void ChangeCar(int move)
    {
        // Each bound is recomputed on read. For example, with range 3..5, moving +1 from 5 gives 6
        // and wraps to 3; moving -1 from 3 gives 2 and wraps to 5.
        mCurrentCarId = mCurrentCarId + move;
        if (mCurrentCarId < CarMinIndex)
            mCurrentCarId = CarMaxIndex;
        if (mCurrentCarId > CarMaxIndex)
            mCurrentCarId = CarMinIndex;
        ChangeCarById(mCurrentCarId);
    }
    /// <summary>
    /// 改变当前车辆的全局id
    /// 传入全局id，找到该id所属的类型，并找到这个id的类型里索引
    /// 并记录下来
    /// </summary>
    /// <param name="id"></param>
    public static void ChangeCarById(int id)
    {
        mCurrentCarId = id;
        mCurrentClassIndex = CarInfoData.datas[mCurrentCarId].ClassType.Id;
        // Finds the car's position in its class list. For example, id 4 is class 2, so it is
        // searched in mListInfo[1] and found at position 1.
        for (int i = 0; i < mListInfo[3-mCurrentClassIndex].Count; ++i)
        {
            if (mCurrentCarId == mListInfo[3-mCurrentClassIndex][i].Id)
            {
                mCurrentCarIndex = i;
                break;
            }
        }
        GameSettings.IndexCarItem = mCurrentCarId;
    }

    public static void ChangeCarByClassId(int classTypeId)
    {
        mCurrentCarIndex = 0;
        mCurrentClassIndex = classTypeId;
        // Indexes mListInfo directly by classTypeId. For example, 0 selects mListInfo[0], whose
        // first entry is id 0, while mCurrentClassIndex is set to 0.
        mCurrentCarId = mListInfo[mCurrentClassIndex][mCurrentCarIndex].Id;
        GameSettings.IndexCarItem = mCurrentCarId;
    }

    public static CarInfo GetCurrentCarInfo()
    {
        return CarInfoData.datas[mCurrentCarId];
    }

    public static CarInfo GetCarInfoById(int carId)
    {
        // Returns null for any id outside 0 to _ID_MAX - 1.
        if(carId < 0 || carId >= CarInfoData._ID_MAX)
            return null;
        return CarInfoData.datas[carId];
    }

    public static int[] GetUnlockCars()
    {
        List<int> cars = new List<int>();
        // Starts at 1, so the first car is never included. It returns GIDs, and returns null
        // rather than an empty array when no other car is unlocked.
        for (int i = 1; i < CarInfoData._ID_MAX; ++i)
        {
            if (CarInfoData.datas[i].IsLocked == false)
            {
                cars.Add(CarInfoData.datas[i].GID);
            }
        }
        return cars.Count <= 0 ? null : cars.ToArray();
    }

    public static int GetUnlockCarsWealth()
    {
        int wealth = 0;
        for (int i = 1; i < CarInfoData._ID_MAX; ++i)
        {
            if (CarInfoData.datas[i].IsLocked == false)
            {
                // Adds the wealth recorded for each unlocked car's purchase-record id, again
                // skipping index 0.
                wealth += WealthManager.GetGoodWealthByGoodID(CarInfoData.datas[i].BuyShopInfo.Id);
            }
        }
        return wealth;
    }
    public static CarInfo GetCarInfoByGID(int gid)
    {
        for (int i = 0; i < CarInfoData._ID_MAX; ++i)
        {
            if (CarInfoData.datas[i].GID == gid)
                return CarInfoData.datas[i];
        }
        return null;
    }
    public static int GetCarIdByGID(int gid)
    {
        for (int i = 0; i < CarInfoData._ID_MAX; ++i)
        {
            if (CarInfoData.datas[i].GID == gid)
                return i;
        }
        // Returns 0 when no car has the GID, which is also the first car's id; GetCarInfoByGID
        // returns null in that case.
        return 0;
    }

    public static int GetCarMaxSpeed(int carid, int level)
    {
        // Searches every row of every group for a matching car id and level, and returns 0 when
        // none matches.
        for (int i = 0; i < UpgradeInfoData.datas.Length; ++i)
        {
            for (int j = 0; j < UpgradeInfoData.datas[i].Length; ++j)
            {
                if (UpgradeInfoData.datas[i][j].CarId == carid && UpgradeInfoData.datas[i][j].Level == level)
                {
                    return UpgradeInfoData.datas[i][j].MaxSpeed;
                }
            }
        }
        return 0;
    }

    public static int GetCarAccele(int carid, int level)
    {
        for (int i = 0; i < UpgradeInfoData.datas.Length; ++i)
        {
            for (int j = 0; j < UpgradeInfoData.datas[i].Length; ++j)
            {
                if (UpgradeInfoData.datas[i][j].CarId == carid && UpgradeInfoData.datas[i][j].Level == level)
                {
                    return UpgradeInfoData.datas[i][j].Accele;
                }
            }
        }
        return 0;
    }
}
