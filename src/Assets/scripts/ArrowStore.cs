/*
 * Clicks on the store arrows step the shared store gun index up or down, and each frame the index
 * wraps to stay in the range 1 to 5.
 */
using UnityEngine;

[System.Serializable]
public class ArrowStore : MonoBehaviour {

	public void OnMouseDown ()
	{
		string clickedArrow = this.name;
			if (clickedArrow == "RightArrow")						GlobalVar.gunStoreNumber ++;
			else if (clickedArrow == "LeftArrow")					GlobalVar.gunStoreNumber --;
	}

	public void Update ()
	{
		// Wrap-around: stepping right from 5 gives 6, which becomes 1, and stepping left from 1
		// gives 0, which becomes 5.
		if (GlobalVar.gunStoreNumber == 6)		GlobalVar.gunStoreNumber = 1;
		if (GlobalVar.gunStoreNumber == 0)		GlobalVar.gunStoreNumber = 5;
	}

}
