/*
 * Runs one parking level. Start hides the finish panel and game-over menu, places the car on a
 * random Respawn point, spawns the parking spot on another point, hands the car to the camera and
 * creates an object that shows an interstitial ad. Trigger enter and exit keep four zone flags
 * current, and once all four hold together, Game saves three stars and completion, then loads
 * level select. Hitting an object tagged engel hides the car and shows the game-over menu, and
 * Escape returns to main.
 */
using UnityEngine;

public class gamemanager : MonoBehaviour {
	public GameObject Araba;
	public GameObject gameOverMenu;
	public GameObject[] points;
	public GameObject parkspot;
	/// <summary>
	/// Index 0 to 3 matches tags park1 to park4.
	/// </summary>
	public bool[] parkKontrol = new bool[4];
	public GameObject Kamera;

	public Texture2D refreshIcon;
	public GUIStyle refreshStyle;

	void Start () {
		GameObject.Find ("Canvas/finish").SetActive (false);

		Araba = GameObject.FindGameObjectWithTag("araba");

		gameOverMenu = GameObject.FindGameObjectWithTag("gameover");

		points = GameObject.FindGameObjectsWithTag("Respawn");
		// The spot is drawn among the other points, so with two or more the car never starts inside it;
		// zero "Respawn" objects makes the indexing throw.
		int rPoint = Random.Range(0, points.Length);

		Araba.transform.position = points[rPoint].transform.position;
		FindObjectOfType<ChildFixedCam>().player = Araba.transform;

		// With four points and rPoint 3, an offset of 2 gives (3+2)%4 = 1, and one point makes
		// both indices 0.
		int pPoint = (rPoint + Random.Range(1, points.Length)) % points.Length;
		Instantiate(parkspot, points[pPoint].transform.position, points[pPoint].transform.rotation);

		FindObjectOfType<arrow>().enabled = true;

		gameOverMenu.SetActive(false);

		GameObject gecisObjesi = new GameObject("ads");
		gecisObjesi.AddComponent<gecis>();

	}


	// Update is called once per frame
	void Update () {
		Game();
		if (Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("main");
		}
	}

	private void Game() {

		if (parkKontrol[0] == true && parkKontrol[1] == true && parkKontrol[2] == true && parkKontrol[3] == true) {
			string levelName = MadLevelManager.MadLevel.currentLevelName;
			MadLevelManager.MadLevelProfile.SetLevelBoolean(levelName, "star_1", true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean(levelName, "star_2", true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean(levelName, "star_3", true);
			MadLevelManager.MadLevelProfile.SetCompleted (levelName, true);

			Application.LoadLevel("levelselect");
		}
		
	}


	/// <summary>
	/// Deactivating the car also stops its scripts and physics.
	/// </summary>
	private void OnCollisionEnter(Collision engel) {
		if (engel.gameObject.tag == "engel") {
			Araba.SetActive(false);

			gameOverMenu.SetActive(true);
		}
	}

	private void OnTriggerEnter(Collider parkspot){
		if (parkspot.gameObject.tag == "park1") {
			parkKontrol[0] = true;
		}
		if (parkspot.gameObject.tag == "park2") {
			parkKontrol[1] = true;
		}
		if (parkspot.gameObject.tag == "park3") {
			parkKontrol[2] = true;
		}
		if (parkspot.gameObject.tag == "park4") {
			parkKontrol[3] = true;
		}

	}

	/// <summary>
	/// Clearing on exit means the four zones must overlap at once, not just be visited.
	/// </summary>
	private void OnTriggerExit(Collider parkspot){
		if (parkspot.gameObject.tag == "park1") {
			parkKontrol[0] = false;
		}
		if (parkspot.gameObject.tag == "park2") {
			parkKontrol[1] = false;
		}
		if (parkspot.gameObject.tag == "park3") {
			parkKontrol[2] = false;
		}
		if (parkspot.gameObject.tag == "park4") {
			parkKontrol[3] = false;
		}
	}
}
