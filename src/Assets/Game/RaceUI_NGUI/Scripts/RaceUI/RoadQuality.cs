/*
 * At the fastest quality level, switches every road renderer's material to the Mobile/Diffuse
 * shader, which is looked up once and kept in a static field, and raises the terrain's heightmap
 * pixel error to draw coarser terrain.
 */
using UnityEngine;

public class RoadQuality : MonoBehaviour {
	
	private static Shader newShader;
		
	public MeshRenderer[] roadRenders;
	public Terrain terrain;

	// Use this for initialization
	void Awake () {
		
		if (QualityManager.IsFastest()) {
			if (newShader == null) {
				newShader = Shader.Find("Mobile/Diffuse");
			}
			
			for (int i = 0; i < roadRenders.Length; i++ ) {
				roadRenders[i].material.shader = newShader;
			}
			
			if (terrain != null) {
				terrain.heightmapPixelError = 300;
			}
		}
	}
}
