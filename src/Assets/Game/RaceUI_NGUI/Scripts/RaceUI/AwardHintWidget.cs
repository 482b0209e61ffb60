/*
 * Plays a timed slide-in hint that shows the race mode and the best awards on offer, then hides
 * itself. SetContent fills the sprites and labels from a LevelInfo or from the award-rank state.
 * OnEnable rewinds the animation. Update then works through animationSteps in order on one shared
 * clock: it enters each step at its startTime, slides the step's target along x, and snaps it to
 * xTo once its duration is over. After the last step the widget deactivates its GameObject, so
 * enabling it again replays the animation.
 */
using UnityEngine;

public class AwardHintWidget : AbstractWidget {
	
	[System.Serializable]
	public class AnimationStep
	{
		public Transform target;
		public float xFrom;
		public float xTo;
		public float startTime;
		public float duration;
		public AudioClip sound;
		
		bool working = false;
		
		public void Reset()
		{
			working = false;
		}
		
		void MoveTarget2(float x)
		{
			Vector3 pos = target.localPosition;
			pos.x = x;
			target.localPosition = pos;
		}
		
		public void Move2xFrom()
		{
			MoveTarget2(xFrom);
		}
		
		public void Enter()
		{
			working = true;

			if(sound != null){
				NGUITools.PlaySound(sound);			
			}
		}
		
		public void Update(float currentTime)
		{
			if (working){
				float passtime = currentTime - startTime;
				// Mathf.Lerp clamps its factor to 0..1, so a step entered late starts partway
				// along; e.g. startTime 1, duration 0.5 and currentTime 1.25 put x halfway between
				// xFrom and xTo.
				float delta = Mathf.Lerp(xFrom, xTo, passtime / duration);
				MoveTarget2(delta);
			}
		}
		
		public void Leave()
		{
			MoveTarget2(xTo);
		}
		
		public bool isWorking
		{
			get{
				return working;
			}
		}
	}
		
	public AnimationStep[] animationSteps;
	
	public UISprite spriteMode;
	public UISprite spriteSkill;
	public UISprite spriteAward;
	public UILabel labelMode;
	public UILabel labelItem1;
	public UILabel labelItem2;
	public GameObject widgetCoins;
	public GameObject widgetSkill;
	
	float currentTime = 0;
	int currentStep = 0;
	// Use this for initialization
	void OnEnable () {
		currentTime = 0;
		currentStep = 0;
		foreach (AnimationStep step in animationSteps) {
			step.Reset();
		}
		
		// Only the first half of the steps is rewound to xFrom (5 steps gives 2); the rest keep
		// their current position until they run.
		int moveCount = animationSteps.Length / 2;
		for(int i = 0; i < moveCount; i ++){
			animationSteps[i].Move2xFrom();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(currentStep >= animationSteps.Length){
			gameObject.SetActive(false);
			return;
		}
		
		float deltaTime = RealTime.deltaTime;
		// Caps how far one slow frame can advance the animation clock.
		if(deltaTime > 0.1f){
			deltaTime = 0.1f;
		}
		currentTime += deltaTime;
		// Each step takes at least two frames: one to Enter, then later frames to move it or
		// Leave.
		if(animationSteps[currentStep].isWorking){
			if(currentTime >= animationSteps[currentStep].startTime + animationSteps[currentStep].duration){
				animationSteps[currentStep].Leave();
				currentStep ++;
			}else{
				animationSteps[currentStep].Update(currentTime);
			}			
		} else {
			if(currentTime >= animationSteps[currentStep].startTime){
				animationSteps[currentStep].Enter();
			}
		}
	}
	public void SetContent(LevelInfo info) {
		if (SceneConstant.isAwardRank) {
			//enableRank
			spriteMode.spriteName = RaceManager.instance.raceUI.spriteRaceMode.spriteName;
			labelMode.text = "[FFFF00]" + i18n.GetString(383/*排位赛*/) + "[-]  " + i18n.GetString(225/*抢占最高位次*/);
			
			widgetSkill.SetActive(false);
			labelItem2.text = AwardRankManager.CurrentEntity.GetHightestAward();
			widgetCoins.SetActive(true);
			// The skill row is hidden here, so the coin row is moved into its slot.
			widgetCoins.transform.localPosition = widgetSkill.transform.localPosition;
			
		} else {
			if (info.ChapterId == 9) {
				// The ArchiveInfoData index is the level's position within the exam chapter,
				// counted from 1; e.g. a first level id of 40 and info.Id 42 give 3.
				int chapterIndex = info.Id - LevelInfoManager.GetExamChapter().LevelInfos[0].Id + 1;
				SetModeDescription(392/*专属赛*/, 393/*最高时间完成*/);
				SetAwardSkillPoint(info.CurrentMostSkillPoint, 118/*经验值xx%*/, ArchiveInfoData.datas[chapterIndex].Icon);
				SetAwardCoin(info.CurrentMostCoin);
			} else {
				SetAwardSkillPoint(info.CurrentMostSkillPoint);
				SetAwardCoin(info.CurrentMostCoin);
				// Race types other than these three leave labelMode as it was.
				switch (info.RaceType.Id) {
				case RaceType.RACE_OUT://打满圈
					SetModeDescription(385/*淘汰赛*/, 388/*最后一名被淘汰*/);
					break;
				case RaceType.RACE_RANK://最好排名
					SetModeDescription(383/*排位赛*/, 386/*抢位最高流*/);
					break;
				case RaceType.RACE_TIME://最快时间
					SetModeDescription(384/*计时赛*/, 387/*最高时间完成*/);
					break;
				}	
			}
		}
	}
	
	private void SetModeDescription(int mode, int desc) {
		spriteMode.spriteName = RaceManager.instance.raceUI.spriteRaceMode.spriteName;
		labelMode.text = "[FFFF00]" + i18n.GetString(mode) + "[-]  " + i18n.GetString(desc);
	}
	
	private void SetAwardCoin(int coins) {
		// With no coins the row is hidden and labelItem2 keeps its old text.
		if (coins > 0) {
			labelItem2.text = string.Format(i18n.GetString(117/*获得金币x%*/), coins);
			widgetCoins.SetActive(true);
		} else {
			widgetCoins.SetActive(false);
		}
	}
	
	private void SetAwardSkillPoint(int skill) {
		SetAwardSkillPoint(skill, 118, ArchiveInfoManager.GetCurrentArchivement().Icon);
	}
	
	private void SetAwardSkillPoint(int skill, int strDesc, string icon) {
		if (skill > 0) {
			labelItem1.text = string.Format(i18n.GetString(strDesc), skill);
			spriteSkill.spriteName = icon;
			widgetSkill.SetActive(true);
		} else {
			widgetSkill.SetActive(false);
		}
	}
}
