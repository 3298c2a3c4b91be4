/*
 * Makes a sprite act as a level button. A press and release at exactly the same horizontal mouse
 * position reports a level to Menu.Instance. Any horizontal drag between press and release is
 * ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpriteButton : MonoBehaviour {

	bool clicked;
	int value;
	float pos1;
	float pos2;
	float diff;
	static Dictionary<string, int> ck;
	void Start ()
	{
	
	}
	

	void Update ()
	{
	
	}

	void OnMouseDown()
	{
		pos1 = Input.mousePosition.x;
		clicked = true;
	}

    void OnMouseUp()
    {
        pos2 = Input.mousePosition.x;
        if (clicked)
        {
            diff = pos1 - pos2;
            if (diff == 0)
            {
                // The object's name must be a plain integer, or int.Parse throws. A button named 3
                // passes index 2 to checkLevelClick.
                value = int.Parse(gameObject.name);
                Menu.Instance.checkLevelClick(value - 1);

            }
        }
    }

	/// <summary>
	/// Only prints the name it receives. Every listed case breaks with no other effect.
	/// </summary>
	void CheckButton(string name)
	{
		switch (name)
		{
		case "LevelNumber_1":
			break;
		case "LevelNumber_2":
			break;
		case "LevelNumber_3":
			break;
		case "LevelNumber_4":
			break;
		case "LevelNumber_5":
			break;
		case "LevelNumber_6":
			break;
		case "LevelNumber_7":
			break;
		case "LevelNumber_8":
			break;
		case "LevelNumber_9":
			break;
		case "LevelNumber_10":
			break;
		case "LevelNumber_11":
			break;
		case "LevelNumber_12":
			break;
		case "LevelNumber_13":
			break;
		case "LevelNumber_14":
			break;
		case "LevelNumber_15":
			break;
		}
		print (string.Empty + name);
	}
}
