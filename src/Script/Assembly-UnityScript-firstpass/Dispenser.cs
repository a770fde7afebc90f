/*
 * Keeps one coin at a time as its child. Update starts Creat when none exists, and Creat waits 0.3
 * s and instantiates a random coin prefab. It holds the score that coins change and draws it.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Dispenser : MonoBehaviour {
   public Transform[] coin;
   private Transform currentChild;
   public int score;
   public bool creating;

   public virtual void Start () {
      score = 0;
   }
   public virtual void Update () {
      // currentChild turns null when the coin is destroyed; creating blocks duplicate coroutines
      // during the wait.
      if ((UnityEngine.Object)currentChild == (UnityEngine.Object)null && !creating)
      {
         StartCoroutine(Creat());
         creating = true;
      }
   }
   public virtual void OnGUI () {
      GUI.Label(new Rect((Screen.width/2) - (Screen.width/2.1f), (Screen.height/2) - (Screen.height/2.2f), (float)(Screen.width/4), (float)(Screen.height/9)), RuntimeServices.op_Addition( "Score: ", ((object)(score)) ));
   }
   public virtual IEnumerator Creat () {
      yield return (object) new WaitForSeconds (0.3f);
      creating = false;
      UnityEngine.Random.seed = ((int)(Time.time));
      // The int max is exclusive, giving 0–5, so coin needs six entries.
      int rnd = UnityEngine.Random.Range(0, 6);
      Debug.Log(rnd);
      currentChild = (Transform) GameObject.Instantiate(coin[rnd], ((Component)(this)).transform.position, ((Component)(this)).transform.rotation);
      currentChild.parent = ((Component)(this)).transform;
   }
}
