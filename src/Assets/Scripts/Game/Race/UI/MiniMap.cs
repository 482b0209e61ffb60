/*
 * Draws car positions on a race minimap. Setup fits the box around all section start points into
 * mapSize, makes one sprite per car (the hero sprite for mgr.racer, the AI sprite for the rest)
 * and stores each on its car. Update then moves the sprites every frame. Nothing moves until Setup
 * has set raceMgr.
 */
using System.Collections.Generic;
using UnityEngine;

public class MiniMap : MonoBehaviour
{
	private const string SPRITE_HERO = "map_hero";

	private const string SPRITE_AI = "map_ai";

	public UITexture texMap;

	public float mapSize = 200f;

	private RaceManager raceMgr;

	private List<Transform> indicators = new List<Transform>();

	private Vector3 origin;

	private float scale = 1f;

	public void Setup(RaceResource res, RaceManager mgr)
	{
		raceMgr = mgr;
		texMap.mainTexture = res.mapTexture;
		Vector3 min = new Vector3(float.MaxValue, 0f, float.MaxValue);
		Vector3 max = new Vector3(float.MinValue, 0f, float.MinValue);
		foreach (WMSection section in mgr.raceway.sectionMgr.sections)
		{
			Vector3 p = section.StartPoint.position;
			min = new Vector3(Mathf.Min(min.x, p.x), 0f, Mathf.Min(min.z, p.z));
			max = new Vector3(Mathf.Max(max.x, p.x), 0f, Mathf.Max(max.z, p.z));
		}
		origin = (min + max) * 0.5f;
		// Scale fits the longer side into mapSize: sections spanning 400 on x and 250 on z with
		// mapSize 200 give 0.5. The Max with 1 keeps a zero-size box from dividing by zero.
		scale = mapSize / Mathf.Max(1f, Mathf.Max(max.x - min.x, max.z - min.z));
		// Destroys sprites from an earlier Setup, so calling Setup again does not stack them.
		ResetMapIndicator();
		for (int i = 0; i < mgr.cars.Length; i++)
		{
			WMCar car = mgr.cars[i];
			UISprite sprite = new GameObject("Indicator" + i).AddComponent<UISprite>();
			sprite.spriteName = car == mgr.racer ? SPRITE_HERO : SPRITE_AI;
			sprite.transform.parent = transform;
			sprite.transform.localScale = Vector3.one;
			car.mapIndicator = sprite.transform;
			indicators.Add(sprite.transform);
		}
		Reset();
	}

	public void Reset()
	{
		UpdateIndicators();
	}

	public void ResetMapIndicator()
	{
		foreach (Transform indicator in indicators)
		{
			if (indicator != null)
			{
				Object.Destroy(indicator.gameObject);
			}
		}
		indicators.Clear();
	}

	private void Update()
	{
		UpdateIndicators();
	}

	private void UpdateIndicators()
	{
		if (raceMgr == null)
		{
			return;
		}
		// Both counts bound the loop, so a car without a sprite from Setup is skipped.
		for (int i = 0; i < raceMgr.cars.Length && i < indicators.Count; i++)
		{
			WMCar car = raceMgr.cars[i];
			if (car != null && car.mapIndicator != null)
			{
				Vector3 p = (car.carTransform.position - origin) * scale;
				// World x maps to map x and world z to map y, and height is dropped: a car at
				// origin + (100, 5, -40) with scale 0.5 lands at (50, -20).
				car.mapIndicator.localPosition = new Vector3(p.x, p.z, 0f);
			}
		}
	}
}
