/*
 * Sets up the level's look from two PlayerPrefs values. stagemode picks which textures go onto a
 * set of shared materials, and it also picks the skybox family. skyboxmode picks the time of day
 * within that family and sets the light intensities to match. One second after Start, rainsnow
 * turns the rain and snow objects on or off for the same stagemode. Because the textures are
 * assigned to Material assets, every renderer that uses those materials picks up the change.
 */
using UnityEngine;

public class EnviromentController : MonoBehaviour {

	[Header("Road materials")]
	[Space(5)]
	public GameObject DLight1;

	[Header("Road materials")]
	[Space(5)]
	
	public GameObject DLight2;
	/// <summary>
	/// The materials below get their mainTexture replaced in Start, so any renderer that shares
	/// them changes too.
	/// </summary>
	public Material Roadmaterial;
	public Material Roadmaterial1;
	public Material RoadTunelMat;
	public Material BridgeRoadmaterial;
	public Material JnMaterial;

	public Material houseMat;

	[Header("Grass Materials")]
	[Space(5)]
	public Material Grassmaterial;

	[Header("Trees")]
	[Space(5)]
	public Material Treesmaterial;
		public Material Treesmaterial1;
	[Space(5)]
	public GameObject snow;

	public GameObject rain;


	public Material Cavematerial;


	public Material BridgeWatermat;

	[Space(5)]
	public Material Mountain;

	[Header("Road Textures")]
	[Space(5)]
	public Texture SnowRoadTexture;
	/// <summary>
	/// The textures below are grouped by theme: plain, desert (Desert or dessert) and snow variants
	/// of each surface.
	/// </summary>
	public Texture RoadTexture;
	public Texture DesertRoadTexture;
	public Texture JnRoad;
	public Texture JnSnowRoad;
	public Texture BridgeRoadTex;
	public Texture SnowBridgeRoadTex;
	public Texture dessertRoadTuneltex;
	public Texture RoadTuneltex;
	public Texture SnowTunelRoadtex;
	public Texture road1tex;
	public Texture road1SNOWtex;
	public Texture road1Deserttex;
	public Texture SnowHousetex;
	public Texture Housetex;

	[Header("Props Textures")]
	[Space(5)]

	public Texture cavetexture;

	public Texture snowcavetexture;

	public Texture MountainTexture;
		public Texture SnowMounataintex;

	public Texture BridgeWatertex;

	public Texture BridgeIceTex;
	
	[Space(5)]
	[Header("Roadside textures")]
	public Texture grasssidetexture;

	public Texture desertsidetexture;

	public Texture snowsidetexture;

	[Space(5)]
	[Header("Trees Textures")]

	public Texture deserttreestexture;
	public Texture deserttreestexture1;

	public Texture snowtreestexture;

	public Texture nrmltreestexture;
	public Texture nrml1treestexture;
	[Space(5)]
	[Header("Skyboxes")]
	public Material H_mrngskybox;
	public Material H_eveningskybox;
	public Material H_nightskybox;
	
	public Material D_mrngskybox;
	public Material D_eveningskybox;
	public Material D_nightskybox;
	
	public Material W_mrngskybox;
	public Material W_eveningskybox;
	public Material W_nightskybox;

	public Material C_mrngskybox;
	public Material C_eveningskybox;
	public Material C_nightskybox;

	[Header("Light Props")]
	[Space(5)]
	public Light directional1;
	public Light directional2;

	void Start(){



		// The delay of one second puts rainsnow after the Start methods of other objects in this
		// frame.
		Invoke ("rainsnow", 1);


		// stagemode 0 uses the plain road, grass, tree and house textures.
		if ( PlayerPrefs.GetInt("stagemode") == 0) {
		
			Roadmaterial.mainTexture = RoadTexture;
			Grassmaterial.mainTexture = grasssidetexture;
			Treesmaterial.mainTexture = nrmltreestexture;
			Treesmaterial1.mainTexture = nrml1treestexture;
			Cavematerial.mainTexture = cavetexture;
			Mountain.mainTexture = MountainTexture;
			BridgeRoadmaterial.mainTexture = BridgeRoadTex;
			RoadTunelMat.mainTexture = RoadTuneltex;
			Roadmaterial1.mainTexture = road1tex;
			BridgeWatermat.mainTexture = BridgeWatertex;
			JnMaterial.mainTexture = JnRoad;
			houseMat.mainTexture = Housetex;
		}
			
		else if (PlayerPrefs.GetInt("stagemode") == 1) {
			
			Roadmaterial.mainTexture = DesertRoadTexture;
			Grassmaterial.mainTexture = desertsidetexture;
			Treesmaterial.mainTexture = deserttreestexture;
			Treesmaterial1.mainTexture = deserttreestexture1;
			Cavematerial.mainTexture = cavetexture;
			Mountain.mainTexture = MountainTexture;
			RoadTunelMat.mainTexture = dessertRoadTuneltex;
			Roadmaterial1.mainTexture = road1Deserttex;
			BridgeWatermat.mainTexture = desertsidetexture;
			houseMat.mainTexture = Housetex;
			JnMaterial.mainTexture = JnRoad;
			
		}
		else if (PlayerPrefs.GetInt("stagemode") == 2) {
			Roadmaterial.mainTexture = SnowRoadTexture;
			Grassmaterial.mainTexture = snowsidetexture;
			Treesmaterial.mainTexture = snowtreestexture;
			Treesmaterial1.mainTexture = snowtreestexture;
			
			Cavematerial.mainTexture = snowcavetexture;
			Mountain.mainTexture = SnowMounataintex;
			BridgeRoadmaterial.mainTexture = SnowBridgeRoadTex;
			BridgeWatermat.mainTexture = BridgeIceTex;
			RoadTunelMat.mainTexture = SnowTunelRoadtex;
			Roadmaterial1.mainTexture = road1SNOWtex;
			JnMaterial.mainTexture = JnSnowRoad;
			houseMat.mainTexture = SnowHousetex;


			
		}
		else if (PlayerPrefs.GetInt("stagemode") == 3) {
		

			Roadmaterial.mainTexture = RoadTexture;
			Grassmaterial.mainTexture = grasssidetexture;
			Treesmaterial.mainTexture = nrmltreestexture;
			Treesmaterial1.mainTexture = nrml1treestexture;
			
			Cavematerial.mainTexture = cavetexture;
			RoadTunelMat.mainTexture = RoadTuneltex;
			Roadmaterial1.mainTexture = road1tex;
			BridgeRoadmaterial.mainTexture = BridgeRoadTex;
			BridgeWatermat.mainTexture = BridgeWatertex;
			Mountain.mainTexture = MountainTexture;
			JnMaterial.mainTexture = JnRoad;
			houseMat.mainTexture = Housetex;
		}


		// Each case runs the same three-step skyboxmode ladder, and only the skybox family
		// differs.
		switch(PlayerPrefs.GetInt("stagemode")){
		case 0:
			// For the morning setting (0), both lights are set to 0.45 and the ambient light to a
			// flat grey of 0.3.
			if ( PlayerPrefs.GetInt("skyboxmode") == 0) {
				RenderSettings.skybox = H_mrngskybox;
				DLight1.GetComponent<Light>().intensity = 0.45f;
				DLight2.GetComponent<Light>().intensity = 0.45f;
				RenderSettings.ambientLight = new Color(0.3f,0.3f,0.3f);
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 1){
				
				// Evening (1) and night (2) set the lights to 0.29 and 0.15 but do not touch the
				// ambient light, so it keeps its previous value. A skyboxmode above 2 changes
				// neither the skybox nor the lights.
				RenderSettings.skybox = H_eveningskybox;
				DLight1.GetComponent<Light>().intensity =0.29f;
				DLight2.GetComponent<Light>().intensity =0.29f;
				
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 2){
				
				RenderSettings.skybox = H_nightskybox;
				
				DLight1.GetComponent<Light>().intensity = 0.15f;
				DLight2.GetComponent<Light>().intensity = 0.15f;
				
			}
			break;
		case 1:
			if ( PlayerPrefs.GetInt("skyboxmode") == 0) {
				RenderSettings.skybox = D_mrngskybox;
				DLight1.GetComponent<Light>().intensity = 0.45f;
				DLight2.GetComponent<Light>().intensity = 0.45f;
				RenderSettings.ambientLight = new Color(0.3f,0.3f,0.3f);
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 1){
				
				RenderSettings.skybox = D_eveningskybox;
				DLight1.GetComponent<Light>().intensity = 0.29f;
				DLight2.GetComponent<Light>().intensity = 0.29f;
				
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 2){
				
				RenderSettings.skybox = D_nightskybox;
				
				DLight1.GetComponent<Light>().intensity = 0.15f;
				DLight2.GetComponent<Light>().intensity = 0.15f;
				
			}
			break;
		case 2:
			if ( PlayerPrefs.GetInt("skyboxmode") == 0) {
				RenderSettings.skybox = W_mrngskybox;
				DLight1.GetComponent<Light>().intensity = 0.45f;
				DLight2.GetComponent<Light>().intensity = 0.45f;
				RenderSettings.ambientLight = new Color(0.3f,0.3f,0.3f);
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 1){
				
				RenderSettings.skybox = W_eveningskybox;
				DLight1.GetComponent<Light>().intensity = 0.29f;
				DLight2.GetComponent<Light>().intensity = 0.29f;
				
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 2){
				
				RenderSettings.skybox = W_nightskybox;
				
				DLight1.GetComponent<Light>().intensity = 0.15f;
				DLight2.GetComponent<Light>().intensity = 0.15f;
				
			}
			break;
		case 3:
			if ( PlayerPrefs.GetInt("skyboxmode") == 0) {
				RenderSettings.skybox = C_mrngskybox;
				DLight1.GetComponent<Light>().intensity = 0.45f;
				DLight2.GetComponent<Light>().intensity = 0.45f;
				RenderSettings.ambientLight = new Color(0.3f,0.3f,0.3f);
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 1){
				
				RenderSettings.skybox = C_eveningskybox;
				DLight1.GetComponent<Light>().intensity = 0.29f;
				DLight2.GetComponent<Light>().intensity = 0.29f;
				
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 2){
				
				RenderSettings.skybox = C_nightskybox;
				
				DLight1.GetComponent<Light>().intensity = 0.15f;
				DLight2.GetComponent<Light>().intensity = 0.15f;
				
			}
			break;
		// Any stagemode outside 0 to 3 falls back to the H skyboxes with the same light values.
		default:
			if ( PlayerPrefs.GetInt("skyboxmode") == 0) {
				RenderSettings.skybox = H_mrngskybox;
				DLight1.GetComponent<Light>().intensity = 0.45f;
				DLight2.GetComponent<Light>().intensity = 0.45f;
				RenderSettings.ambientLight = new Color(0.3f,0.3f,0.3f);
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 1){
				
				RenderSettings.skybox = H_eveningskybox;
				DLight1.GetComponent<Light>().intensity =0.29f;
				DLight2.GetComponent<Light>().intensity =0.29f;
				
			}
			else if( PlayerPrefs.GetInt("skyboxmode") == 2){
				
				RenderSettings.skybox = H_nightskybox;
				
				DLight1.GetComponent<Light>().intensity = 0.15f;
				DLight2.GetComponent<Light>().intensity = 0.15f;
				
			}
			break; 



		
		}

	
	}

	/// <summary>
	/// Turns the weather objects on or off for the current stagemode.
	/// </summary>
	void rainsnow(){

		// GameObject.Find only returns active objects, so both "rain" and "snow" must be active in
		// the scene when this runs.
		rain = GameObject.Find ("rain");
		snow = GameObject.Find ("snow");

		// Rain shows for stagemode 0 and 4 and snow for 2, while 1, 3 and 5 turn both off.
		if (PlayerPrefs.GetInt ("stagemode") == 0) {
			rain.active = true;
			snow.active = false;
		}
		else if (PlayerPrefs.GetInt ("stagemode") == 1) {
			
			rain.active = false;
			snow.active = false;
			
		}
		else if (PlayerPrefs.GetInt("stagemode") == 2) {
			rain.active = false;
			snow.active = true;
			
		}
		else if (PlayerPrefs.GetInt("stagemode") == 3) {
			
			rain.active = false;
			snow.active = false;
			
			
		}
		else if (PlayerPrefs.GetInt("stagemode") == 4) {
			rain.active = true;
			snow.active = false;
			
			
		}
		else if (PlayerPrefs.GetInt("stagemode") == 5) {
			
			rain.active = false;
			snow.active = false;
			
			
		}
	}		
}
