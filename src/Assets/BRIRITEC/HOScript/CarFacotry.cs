/*
 * Loads car prefabs from Resources under Constant.RES_BASE_CAR and keeps them by name. It clones
 * them either as plain display cars, or as race cars placed on the car layer and painted through
 * MaterialFactory. SetupShadow swaps a car's HeroShadow child for a copy of the Shadow child of
 * the chosen car's model. RelleaseAll empties the cache, so the next call loads again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 车模工厂: 车模在 Prefab/Vehicles/ 下, 以车的别名命名; 读过的车模留着复用, 进比赛前全部释放
/// </summary>
public class CarFacotry {
	private const string NAME_SHADOW = "Shadow";
	private const string NAME_HERO_SHADOW = "HeroShadow";

	private static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	private static GameObject Load(string name) {
		// A failed load stores null as well, so the same name is not loaded again until
		// RelleaseAll.
		if (!prefabs.ContainsKey(name)) {
			prefabs[name] = (GameObject)Resources.Load(Constant.RES_BASE_CAR + name);
		}
		return prefabs[name];
	}

	/// <summary>
	/// 展示用的车
	/// </summary>
	public static GameObject CreateViewCar(string name, Vector3 position, Quaternion rotation) {
		GameObject car = (GameObject)GameObject.Instantiate(Load(name), position, rotation);
		car.name = name;
		return car;
	}

	/// <summary>
	/// 比赛用的车: 在车的层上, 刷好车漆; 车的脚本由调用者加上
	/// </summary>
	public static GameObject CreateRaceCar(string name, Vector3 position, Quaternion rotation, PaintInfo paint, bool isAI) {
		GameObject car = (GameObject)GameObject.Instantiate(Load(name), position, rotation);
		// AI copies get "_AI" after the name, so a player car and an AI car of the same model have
		// different names.
		car.name = isAI ? name + "_AI" : name;
		car.layer = RaceConst.LAYER_CAR;
		MaterialFactory.SetupForView(car, paint);
		return car;
	}

	/// <summary>
	/// 给玩家的车换上所选车型的影子 (车模自带的影子由调用者关掉)
	/// </summary>
	public static void SetupShadow(Transform car, int carId) {
		Transform old = car.FindChild(NAME_HERO_SHADOW);
		if (old != null) {
			// Destroy takes effect at the end of the frame, so until then the old and new
			// HeroShadow children exist side by side.
			GameObject.Destroy(old.gameObject);
		}
		Transform model = Load(CarInfoManager.GetCarInfoById(carId).Alias).transform.FindChild(NAME_SHADOW);
		GameObject shadow = (GameObject)GameObject.Instantiate(model.gameObject);
		shadow.name = NAME_HERO_SHADOW;
		shadow.transform.parent = car;
		// The local transform is copied after parenting, so the shadow keeps the offset it had
		// inside the model prefab.
		shadow.transform.localPosition = model.localPosition;
		shadow.transform.localRotation = model.localRotation;
		shadow.transform.localScale = model.localScale;
		shadow.SetActive(true);
	}

	public static void RelleaseAll() {
		prefabs.Clear();
	}
}
