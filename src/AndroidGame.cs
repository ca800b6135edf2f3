using UnityEngine;

[System.Serializable]
public class AndroidGame : MonoBehaviour
{
    // We only wanna see one of these because then we can reset the no of hits
    [System.NonSerialized]
    public static int noOfHits;
}
