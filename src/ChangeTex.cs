/*
 * Sets the scene's look at start from the saved EnvNumb choice: 1 selects sand road and grass
 * textures, the sand terrain and the desert skybox, and 0 selects the asphalt textures, terrain
 * and mountain skybox.
 */
using UnityEngine;

public class ChangeTex : MonoBehaviour {
	public Material asphalt;
	public Material Grass;
	public Texture sandRoadTexture;
	public Texture asphaltRoadTexture;
	public Texture sandGrassTexture;
	public Texture asphaltGrassTexture;
	public Terrain SandTerrain;
	public Terrain AsphaltTerrain;
	public Material MountainSkybox;
	public Material DesertSkybox;
	public Material Shoulder;
	public Texture ShoulderLines;
	// Use this for initialization
	void Start () {
		//change textures for sand or asphalt roads according to selected environment.
		if(PlayerPrefs.GetInt("EnvNumb") == 1){
			asphalt.mainTexture = sandRoadTexture;
			Grass.mainTexture = sandGrassTexture;
			SandTerrain.gameObject.SetActive(true);
			AsphaltTerrain.gameObject.SetActive(false);
			RenderSettings.skybox = DesertSkybox;
			// The shoulder takes the sand road texture so it blends with the road instead of
			// showing lines.
			Shoulder.mainTexture = sandRoadTexture;
		}else if(PlayerPrefs.GetInt("EnvNumb") == 0){
			// An unset key reads as 0, so asphalt is the default. Any other value changes nothing.
			asphalt.mainTexture = asphaltRoadTexture;
			Grass.mainTexture = asphaltGrassTexture;
			SandTerrain.gameObject.SetActive(false);
			AsphaltTerrain.gameObject.SetActive(true);
			RenderSettings.skybox = MountainSkybox;
			Shoulder.mainTexture = ShoulderLines;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
