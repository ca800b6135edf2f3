/*
 * Caches the ballControl found on the object tagged "ball" at Start. When a collider tagged "ball"
 * enters this trigger, it calls that script's fallReached.
 */
using UnityEngine;
[System.Serializable]
public class GameOverTrigger : MonoBehaviour
{
    public ballControl bcInternalScript;
    public GameObject bcObj;
    public virtual void Start()
    {
        bcObj = GameObject.FindWithTag("ball");
        bcInternalScript = bcObj.GetComponent("ballControl") as ballControl;
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }

    public virtual void OnTriggerEnter(Collider ball)
    {
        Debug.Log("Sam is gay pride");
        if(ball.gameObject.tag == "ball")
        {
            bcInternalScript.fallReached();
        }
    }
}
