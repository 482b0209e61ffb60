/*
 * Keeps, as static state shared by every caller, which SceneEnum screen is current and which came
 * before. ShowCommonScene stores the requested screen in sceneIndex and loads CommonScene by name.
 * ReplaceScene retires the outgoing controller, records the previous and current numbers, then
 * calls CreateScene. CreateScene builds the matching controller under the CommonController found
 * by tag, sets isAwardRank and clears sceneIndex.
 */
using System.Collections.Generic;
using UnityEngine;
 
public class SceneConstant
{
    private static int sceneLast;//上一次场景，可用来退出某场景时返回
    private static int sceneCurrent;

    public static int sceneIndex = 0;//控制从哪个场景进入奖级场景的逻辑

    /// <summary>
    /// 不能让最外边的碰撞获取到触摸点，但是他们的区域又得跟Allfitter同步
    /// </summary>
    public static bool isAwardRank = false; 

    public enum SceneEnum
    {
        Level,
        Car,
        Exam,
        Award
    }

    // 从别处进入 CommonScene 时要打开的界面 (同 SceneEnum)
    public static class CommonSceneTypeEnum
    {
        /// <summary>
        /// These constants reuse SceneEnum's values, so a sceneIndex passed to ShowCommonScene
        /// lines up with a CreateScene case; Award has no entry here.
        /// </summary>
        public const int LevelLocked = (int)SceneEnum.Level;
        public const int CarSelect = (int)SceneEnum.Car;
        public const int ExamUnlocked = (int)SceneEnum.Exam;
    }

    private static Stack<int> viewStack = new Stack<int>();

    /** 切换场景，过滤逻辑中的循环依赖*/
    public static void ReplaceScene(
			AbstractController controller, 
			int? sceneLastVal, 
			int sceneCurrentVal)
    {
		if(sceneLastVal != null && sceneLastVal != 0) 
        {
			if(null != controller)
            {
                controller.Remove(false);
            }
		}
		else
        {
			if(null != controller)
            {
                controller.gameObject.SetActive(false);
            }
		}
		
        if(sceneLastVal != null)
        {
            sceneLast = (int)sceneLastVal;
        }
        else
        {
            // With no explicit previous scene, the one numbered just below the new scene is
            // recorded, clamped at 0: if sceneLast is 2, ReplaceLastScene opens scene 2 and
            // records 1 as the new sceneLast.
            sceneLast = sceneCurrentVal - 1;
            if (sceneLast < 0) sceneLast = 0;
        }
        
        sceneCurrent = sceneCurrentVal;
        CreateScene(sceneCurrent);
       
    }
	
	public static void ReplaceLastScene(
			AbstractController controller)
    {
		ReplaceScene(controller, null, sceneLast);
	}

    public static void CreateScene(int scene)
    {
        CommonController common = CommonController;
        switch (scene)
        {
            case (int)SceneEnum.Level:
                LevelController.Create(common);
                SceneConstant.isAwardRank = false;
                break;
            case (int)SceneEnum.Car:
                CarController.Create(common);
                break;
            case (int)SceneEnum.Exam:
                ExamController.Create(common);
                SceneConstant.isAwardRank = false;
                break;
			case (int)SceneEnum.Award:
                AwardRankController.Create(common);
                SceneConstant.isAwardRank = true;
                break;
        }
        // sceneIndex is cleared after every call, even for a number no case matches, so an entry
        // request set by ShowCommonScene is consumed once.
        sceneIndex = 0;
    }

    //切换场景
    public static void ShowCommonScene(int scene)
    {
        sceneIndex = scene;
        // -1 stands until ReplaceScene overwrites sceneLast with a real scene number.
        sceneLast = -1;
        Application.LoadLevel("CommonScene");
    }

    //取得前场景
    public static int SceneLast
    {
        get
        {
            return sceneLast;
        }
    }

    public static CommonController CommonController
    {
        get
        {
            // This returns null when no object carries the CameraBG tag; CreateScene passes
            // whatever it yields straight to each controller's Create.
            GameObject gem = GameObject.FindGameObjectWithTag("CameraBG");
            if(null == gem)
            {
                return null;
            }
            return gem.GetComponent<CommonController>();
        }
    }
}
