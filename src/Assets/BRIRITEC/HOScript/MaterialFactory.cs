/*
 * Paints a car by walking every Renderer under its Body child. Renderers whose names start with
 * "Light" are skipped, the one named Glass gets the PaintInfo glass texture and colors, and the
 * rest get the metal ones. Textures are loaded from Resources and kept by name, including failed
 * null loads, until ReleaseAll.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 车漆: 车身 (Body 及其下除灯外的部分) 用 PaintInfo 的 Matel 贴图和颜色, 玻璃 (Glass) 用 Glass 的; 读过的贴图留着复用
/// </summary>
public class MaterialFactory {
	private const string NAME_BODY = "Body";
	private const string NAME_GLASS = "Glass";
	private const string NAME_LIGHT = "Light";

	private static Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

	private static Texture GetTexture(string pic) {
		if (!textures.ContainsKey(pic)) {
			textures[pic] = (Texture)Resources.Load(Constant.RES_BASE_CAR + pic, typeof(Texture));
		}
		return textures[pic];
	}

	public static void SetupForView(GameObject car, PaintInfo info) {
		foreach (Renderer renderer in car.transform.FindChild(NAME_BODY).GetComponentsInChildren<Renderer>()) {
			if (renderer.name.StartsWith(NAME_LIGHT)) {
				continue;
			}
			// Reading renderer.material gives this renderer its own material copy, so one car's
			// paint does not spread to other cars that use the same prefab material.
			Material material = renderer.material;
			if (renderer.name == NAME_GLASS) {
				material.mainTexture = GetTexture(info.GlassPic);
				material.SetColor("_Color", info.GlassColor1);
				material.SetColor("_SpecColor", info.GlassColor2);
			} else {
				material.mainTexture = GetTexture(info.MatelPic);
				material.SetColor("_Color", info.MatelColor1);
				material.SetColor("_SpecColor", info.MatelColor2);
			}
		}
	}

	public static void ReleaseAll() {
		textures.Clear();
	}
}
