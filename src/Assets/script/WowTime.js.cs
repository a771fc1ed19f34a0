/*
 * Periodically blinks a random message during play. A countdown of spawnTime plus a random extra
 * runs only in play mode and otherwise resets. When it expires, one msg renderer is shown and a
 * sound plays if FX are on. The message then toggles until it ends hidden after six toggles, and
 * the countdown is re-rolled.
 */
using System;
using UnityEngine;
[System.Serializable]
public class WowTime : MonoBehaviour {
public float spawnTime;
public float spawnTimeRandom;
public float spawnTimer;
private float showTime;
private bool MessageTime;
private int TickCnt;
private float basicTimer;
private int selectNo;
public Transform[] msg;
[NonSerialized]
public static  WowTime instance;
public WowTime () {showTime = 0.5f;}
	public virtual void  Start (){
MessageTime = false;
showTime = 0.5f;
ResetSpawnTimer();
// basicTimer keeps the first rolled duration, and FixedUpdate resets the countdown to it outside
// play mode and on the tick after expiry.
basicTimer = spawnTimer;
instance = ((WowTime)(UnityEngine.Object.FindObjectOfType(typeof(WowTime))));
}

	public virtual void  FixedUpdate (){
if (spawnTimer <= 0 || GameController.instance.nowGameMode != Gmode.play) {
spawnTimer = basicTimer;
}
 else {
spawnTimer -= Time.deltaTime;
}

if (spawnTimer <= 0 && GameController.instance.nowGameMode == Gmode.play) {
selectNo = UnityEngine.Random.Range(0, msg.Length);
showTime = 0.5f;
MessageTime = true;
msg[selectNo].renderer.enabled = true;
if (GameSetting.instance.playFX == true) {
FXSndMgr2.instance.PlayWow();
}

}

if (MessageTime == true) {
if (showTime > 0) {
// Counting down 0.5 at twice real speed toggles the message about every 0.25 seconds.
showTime -= 2 * Time.deltaTime;
}
 else {
TickCnt++;
showTime = 0.5f;
if (!msg[selectNo].renderer.enabled) {
msg[selectNo].renderer.enabled = true;
}
 else {
msg[selectNo].renderer.enabled = false;
}

// Starting from visible, the sixth toggle leaves the message hidden, which ends the blink.
if (!msg[selectNo].renderer.enabled && TickCnt >= 6) {
MessageTime = false;
TickCnt = 0;
ResetSpawnTimer();
}

}

}

}

	public virtual void  ResetWow (){
msg[selectNo].renderer.enabled = false;
MessageTime = false;
ResetSpawnTimer();
}

	public virtual void  ResetSpawnTimer (){
spawnTimer = spawnTime + UnityEngine.Random.Range(0, spawnTimeRandom);
}

public virtual void Main(){}
}
