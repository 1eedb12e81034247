/*
 * Each public method sets the body color of the first garage found in the scene to one fixed Unity
 * color.
 */
using UnityEngine;

public class colormanager : MonoBehaviour {




    public void Blue()
    {
        // Needs an active garage in the scene; FindObjectOfType returns null otherwise and the
        // member access throws.
        FindObjectOfType<garage>().body.color = Color.blue;
	}
    public void Black()
    {
        FindObjectOfType<garage>().body.color = Color.black;

    }

    public void cyan()
    {
        FindObjectOfType<garage>().body.color = Color.cyan;
    }
    public void gray()
    {
        FindObjectOfType<garage>().body.color = Color.gray;
    }
    public void green()
    {
        FindObjectOfType<garage>().body.color = Color.green;
    }
    
    public void red()
    {
        FindObjectOfType<garage>().body.color = Color.red;
    }
    public void magenta()
    {
        FindObjectOfType<garage>().body.color = Color.magenta;
    }
    public void yellow()
    {
        FindObjectOfType<garage>().body.color = Color.yellow;
    }
}
