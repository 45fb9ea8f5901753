/*
 * Plays a sprite sheet by stepping the main texture offset through a columns×rows grid at
 * framesPerSecond. It bounces from the last cell back down to the first. Start sets the cell scale
 * once and runs the coroutine, which loops forever.
 */
using UnityEngine;
using System.Collections;

class TileAnimator : MonoBehaviour
{
	public int columns = 2;
	public int rows = 2;
	public float framesPerSecond = 10f;
		
	int index;
	bool reverse;
	
	void Start()
	{
		StartCoroutine(updateTiling());
		
		Vector2 size = new Vector2(1.0f / columns, 1.0f / rows);
		
		renderer.sharedMaterial.SetTextureScale("_MainTex", size);

	}
	
	IEnumerator updateTiling()
	{
		while (true)
		{
			if(!reverse)
			{
				index ++;
			}
			
			else 
			{
				index --;
				
			}
			
			if(index >= rows * columns)
			{
				reverse = true;
				index = rows * columns - 1;
				
			}
			
			else if(index < 0)
			{
				reverse = false;
				index = 0;
			}
			
			// With 2 columns, index 3 gives x = 1.5 - 1 = 0.5 and y = 1 / 2 = 0.5.
			Vector2 offset = new Vector2((float)index / columns - (index / columns), (float)(index / columns) / rows);
			
			renderer.sharedMaterial.SetTextureOffset("_MainTex", offset);
			
			yield return new WaitForSeconds(1.0f / framesPerSecond);
		}
	}
}
