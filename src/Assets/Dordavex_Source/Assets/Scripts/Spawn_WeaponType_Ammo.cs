/*
 * When enabled, this component reads the saved primary and secondary weapon ids from PlayerPrefs
 * and spawns one matching ammo pickup at each of the two spawn points. On level 27 it then empties
 * both of those weapons. If the saved huntingMode flag is 1, a coroutine drops a full set of
 * pickups at a random spawn point after 7 seconds and again every 70 seconds until the component
 * is disabled. Weapon ids 2 to 7 map to fixed indices in weaponAmmo and weapons, and any other id
 * does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Spawn_WeaponType_Ammo : MonoBehaviour {

    /// <summary>
    /// Pickup prefabs, read at indices 0 to 5, so this array needs at least six entries.
    /// </summary>
    public GameObject[] weaponAmmo;
    public GameObject primaryAmmo_spawn;
    public GameObject secondaryAmmo_spawn;
    public int primaryAmmo, secondaryAmmo;
    /// <summary>
    /// Indexed by weapon id minus 2, so id 4 selects weapons[2].
    /// </summary>
    public WeaponBehavior[] weapons;

    public Gameplay_Script_Handler gsh;
    /// <summary>
    /// The timed hunting drop picks only from the first three entries, while the hunting-only
    /// method below uses every entry.
    /// </summary>
    public Transform[] ammoSpawnArray;
    public WeaponBehavior wbObject;
    public Text huntingText;
    bool HuntingMode;

    // Runs each time the spawner is switched on, between waves
    void OnEnable()
    {
        // The flag selects which pair of PlayerPrefs keys is read. A missing key reads as 0, which
        // matches no switch case, so nothing spawns for it.
        if (gsh.campaign_system == true)
        {
             primaryAmmo = PlayerPrefs.GetInt("Primary_Weapon");
             secondaryAmmo = PlayerPrefs.GetInt("Secondary_Weapon");
        }
        if (gsh.campaign_system == false)
        {
             primaryAmmo = PlayerPrefs.GetInt("Primary_Weapon_2");
             secondaryAmmo = PlayerPrefs.GetInt("Secondary_Weapon_2");
        }
        SpawnAmmo(primaryAmmo, primaryAmmo_spawn);
        SpawnAmmo(secondaryAmmo, secondaryAmmo_spawn);

        // This runs after the pickups have spawned, so on this level the weapons start empty but
        // their ammo pickups are still placed.
        if (gsh.selectedLevel_Prefs == 27)
        {
            emptyOutWeapon(primaryAmmo);
            emptyOutWeapon(secondaryAmmo);
        }

        if(PlayerPrefs.GetInt("huntingMode") == 1)
        {
            // Started by name so that the string-based StopCoroutine in OnDisable can find it. The
            // 7 is the first delay in seconds.
            StartCoroutine("spawnAmmoAfterContstantTime", 7);
        }



      
    }

    void OnDisable()
    {
        StopCoroutine("spawnAmmoAfterContstantTime");
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Each run waits, spawns one set, and then starts a fresh run with a 70-second delay. The
    /// drops therefore land about 7, 77 and 147 seconds after enabling.
    /// </summary>
    IEnumerator spawnAmmoAfterContstantTime(float sec)
    {
        yield return new WaitForSeconds(sec);
        SpawnAmmoRandomnly();
         StopCoroutine("spawnAmmoAfterContstantTime");
        StartCoroutine("spawnAmmoAfterContstantTime",70);


    }

    void SpawnAmmo(int AmmoType, GameObject spawnArea)
    {


        // Weapon id maps to prefab index as 2→4, 3→3, 4→0, 5→2, 6→5, 7→1. Any other id spawns
        // nothing.
        switch (AmmoType)
        {
            case 2:
                Instantiate(weaponAmmo[4], new Vector3(spawnArea.transform.position.x, spawnArea.transform.position.y, spawnArea.transform.position.z), spawnArea.transform.rotation);
                break;
            case 3:
                Instantiate(weaponAmmo[3], new Vector3(spawnArea.transform.position.x, spawnArea.transform.position.y, spawnArea.transform.position.z), spawnArea.transform.rotation);
                break;
            case 4:
                Instantiate(weaponAmmo[0], new Vector3(spawnArea.transform.position.x, spawnArea.transform.position.y, spawnArea.transform.position.z), spawnArea.transform.rotation);
                break;
            case 5:
                Instantiate(weaponAmmo[2], new Vector3(spawnArea.transform.position.x, spawnArea.transform.position.y, spawnArea.transform.position.z), spawnArea.transform.rotation);
                break;
            case 6:
                Instantiate(weaponAmmo[5], new Vector3(spawnArea.transform.position.x, spawnArea.transform.position.y, spawnArea.transform.position.z), spawnArea.transform.rotation);
                break;
            case 7:
                Instantiate(weaponAmmo[1], new Vector3(spawnArea.transform.position.x, spawnArea.transform.position.y, spawnArea.transform.position.z), spawnArea.transform.rotation);
                break;



        }


    }

    void SpawnAmmoRandomnly()
    {
        // The integer overload excludes the upper bound, so r is 0, 1 or 2.
        int r = Random.Range(0, 3);
        Transform t = ammoSpawnArray[r];
        // One pickup of every type is spawned at the same spot, in the same prefab order as the
        // switch in SpawnAmmo.
        Instantiate(weaponAmmo[4], new Vector3(t.transform.position.x, t.transform.position.y, t.transform.position.z), t.transform.rotation);
        Instantiate(weaponAmmo[3], new Vector3(t.transform.position.x, t.transform.position.y, t.transform.position.z), t.transform.rotation);
        Instantiate(weaponAmmo[0], new Vector3(t.transform.position.x, t.transform.position.y, t.transform.position.z), t.transform.rotation);
        Instantiate(weaponAmmo[2], new Vector3(t.transform.position.x, t.transform.position.y, t.transform.position.z), t.transform.rotation);
        Instantiate(weaponAmmo[5], new Vector3(t.transform.position.x, t.transform.position.y, t.transform.position.z), t.transform.rotation);
        Instantiate(weaponAmmo[1], new Vector3(t.transform.position.x, t.transform.position.y, t.transform.position.z), t.transform.rotation);

       

    }


    void emptyOutWeapon(int ammoGun)
    {
        // Unlike SpawnAmmo, the index here is simply the id minus 2. This means weapons must be
        // ordered by id, while weaponAmmo follows its own order.
        switch (ammoGun)
        {
            case 2:
                weapons[0].ammo = 0;
                weapons[0].bulletsLeft = 0;
                break;
            case 3:
                weapons[1].ammo = 0;
                weapons[1].bulletsLeft = 0;
                break;
            case 4:
                weapons[2].ammo = 0;
                weapons[2].bulletsLeft = 0;
                break;
            case 5:
                weapons[3].ammo = 0;
                weapons[3].bulletsLeft = 0;
                break;
            case 6:
                weapons[4].ammo = 0;
                weapons[4].bulletsLeft = 0;
                break;
            case 7:
                weapons[5].ammo = 0;
                weapons[5].bulletsLeft = 0;
                break;

        }
    }

    public void spawn_Ammo_Array_Function_Hunting_Mode_Only()
    {
        for (int i = 0; i < ammoSpawnArray.Length; i++)
        {
            // Places the prefab that SpawnAmmo uses for id 6 at every entry of ammoSpawnArray.
            Instantiate(weaponAmmo[5], new Vector3(ammoSpawnArray[i].transform.position.x, ammoSpawnArray[i].transform.position.y, ammoSpawnArray[i].transform.position.z), ammoSpawnArray[i].transform.rotation);
        }
    }

    
}
