/*
 * Swaps this renderer's material so the arrow shows only while the ball stands still.
 */
using UnityEngine;

[System.Serializable]
public class arrow : MonoBehaviour
{
	public Material matArrow;
	public Material matInvisible;

public void  Update (){
	// Exact zero test on velocity that ballControl copies into these statics every frame.
	if(ballControl.speedX == 0 && ballControl.speedY == 0 && ballControl.speedZ == 0){
		renderer.material = matArrow;
	}else{
		renderer.material = matInvisible;
	}
}
}
