using UnityEngine;

public static class MyDefine {

	public static bool isStoped = false;//is pause in game
	public static int nowLevel;//now stage
	public static int panelID;//which map are showing in current PrevocationPanel
	
	public static bool sceneMusicOn;
	
	public static bool menuPanelIsMoving = false;
	
	public static bool isBack = false;//isReturn from ingame
	public static bool isBackToWelcome = false;//isReturn to level choose panel
	
	public static float volumn = 1f;
	
	public static bool isBuying = false;
	
	public static int mapID = 2;
	
	public static bool isFightStart = false;
	
	public static bool isMapBlocksShowed = false;
	
	public static bool anice = true;
	
	public static void Init(){
		isStoped = false;
		menuPanelIsMoving = false;
		isMapBlocksShowed = false;
		isFightStart = false;
	}
	
	
}
