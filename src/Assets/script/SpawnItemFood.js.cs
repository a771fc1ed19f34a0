/*
 * Builds the level ahead of play as eighteen chunks laid side by side along x, all parented to
 * this object. For each chunk, spawnDo rolls a field, RndDeepLV, which Make reads to choose one of
 * up to five map variants, and Make then instantiates that variant's food, tile and item prefabs
 * at the same x. In the item chunk, RandomItemChange swaps each placeholder for a random prefab of
 * the kind its name encodes, keeping its shot number. DelAllItems clears the children, and
 * RespawnEasyTileFood adds single easy chunks near the player.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SpawnItemFood : MonoBehaviour {
public Transform[] Map1_Food;
public Transform[] Map1_Tile;
public Transform[] Map1_Item;
public Transform[] Map2_Food;
public Transform[] Map2_Tile;
public Transform[] Map2_Item;
public Transform[] Map3_Food;
public Transform[] Map3_Tile;
public Transform[] Map3_Item;
public Transform[] Map4_Food;
public Transform[] Map4_Tile;
public Transform[] Map4_Item;
public Transform[] Map5_Food;
public Transform[] Map5_Tile;
public Transform[] Map5_Item;
public Transform Easy_Tile_G;
public Transform Easy_Tile_W;
public Transform[] Easy_Food;
private int RndDeepLV;
public bool spawnFoodTime;
[NonSerialized]
public static  SpawnItemFood instance;
public Transform[] skySmall;
public Transform[] skySlide;
public Transform[] gndSmall;
public Transform[] gndSlide;
public Transform[] gndBig;
public Transform spider;
private Vector3 pos;
private int posNo;
	public virtual void  Awake (){
// The static instance is set in Awake, so it is available to other scripts' Start methods, but
// this method builds the chunks before that.
instance = ((SpawnItemFood)(UnityEngine.Object.FindObjectOfType(typeof(SpawnItemFood))));
spawnDo(0, true);
}

	public virtual void  Start (){
GameController.instance.nowGameMode = Gmode.ready;
}

	public virtual void  TryAgainSpawn (){
spawnDo(0, true);
}

	public virtual void  DelAllItems ( int shotNo  ){
Component[] comp = gameObject.GetComponentsInChildren(typeof( Transform));
ItemPosInfo q;
for (int i = 0; i < comp.Length; i++) {
// GetComponentsInChildren also returns this object's own Transform, so this name check keeps an
// object named FoodController out of the clearing.
if (comp[i].gameObject.name != "FoodController") {
// With time paused, every other child object is destroyed outright; otherwise only objects
// carrying ItemPosInfo are touched, through Delete with the given shot number.
if (Time.timeScale == 0) {
UnityEngine.Object.Destroy(comp[i].gameObject);
}
 else {
q = (ItemPosInfo)comp[i].gameObject.GetComponent(typeof(ItemPosInfo));
if (q) {
q.Delete(shotNo);
}

}

}

}

}

	public virtual void  spawnDo ( int startShotNo  , bool isFirst  ){
// Indexed by i / 3, so chunks 0 to 8 pick among five variants and chunks 9 to 17 among three; for
// example, i = 10 gives deepSize[3] = 3 and RndDeepLV 0 to 2, since the int Random.Range excludes
// the upper bound.
int[] deepSize = new int[]{5, 5, 5, 3, 3, 3};
for (int i = 0; i < 18; i++) {
// RndDeepLV is a field, not an argument, so it must be rolled before each Make call reads it.
RndDeepLV = UnityEngine.Random.Range(0, deepSize[i / 3]);
Make(i);
}

}

	public virtual void  Make ( int subLV  ){
// Chunk x positions are 614.4 apart, starting at 457.7; subLV 2 gives 457.7 + 1228.8 = 1686.5.
// Every MapN array that can be rolled must therefore hold at least eighteen prefabs.
float nx = 457.7f + subLV * 614.4f;
Transform tmp = null;
if (RndDeepLV == 0) {
// Food, tile and item are spawned in that order, so tmp ends as the item chunk, and only that
// chunk goes through RandomItemChange.
tmp = (Transform)(UnityEngine.Object.Instantiate(Map1_Food[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map1_Tile[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map1_Item[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
RandomItemChange(tmp);
}
 else {
if (RndDeepLV == 1) {
tmp = (Transform)(UnityEngine.Object.Instantiate(Map2_Food[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map2_Tile[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map2_Item[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
RandomItemChange(tmp);
}
 else {
if (RndDeepLV == 2) {
tmp = (Transform)(UnityEngine.Object.Instantiate(Map3_Food[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map3_Tile[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map3_Item[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
RandomItemChange(tmp);
}
 else {
if (RndDeepLV == 3) {
tmp = (Transform)(UnityEngine.Object.Instantiate(Map4_Food[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map4_Tile[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map4_Item[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
RandomItemChange(tmp);
}
 else {
if (RndDeepLV == 4) {
tmp = (Transform)(UnityEngine.Object.Instantiate(Map5_Food[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map5_Tile[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Map5_Item[subLV], new Vector3(nx, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
RandomItemChange(tmp);
}

}

}

}

}

}

	public virtual void  RespawnEasyTileFood ( float playerPosX  ){
Transform tmp = null;
// The winter level gets the W tile prefab, and any other level gets G; a random easy food prefab
// is then placed at the same x, 282.4 ahead of the player.
if ((GLevel)GameController.instance.newLevel == GLevel.winter) {
tmp = (Transform)(UnityEngine.Object.Instantiate(Easy_Tile_W, new Vector3(playerPosX + 282.4f, 0, 0), Quaternion.identity));
}
 else {
tmp = (Transform)(UnityEngine.Object.Instantiate(Easy_Tile_G, new Vector3(playerPosX + 282.4f, 0, 0), Quaternion.identity));
}

tmp.transform.parent = transform;
tmp = (Transform)(UnityEngine.Object.Instantiate(Easy_Food[UnityEngine.Random.Range(0, Easy_Food.Length)], new Vector3(playerPosX + 282.4f, 0, 0), Quaternion.identity));
tmp.transform.parent = transform;
}

	public virtual void  RandomItemChange ( Transform chunk  ){
Component[] comp = chunk.gameObject.GetComponentsInChildren(typeof( Transform));
ItemPosInfo q;
string item;
Transform newItem;
for (int i = 0; i < comp.Length; i++) {
// Objects tagged Dumble or left Untagged are skipped, as are objects without an ItemPosInfo.
if (comp[i].gameObject.tag != "Dumble" && comp[i].gameObject.tag != "Untagged") {
pos = comp[i].transform.position;
q = (ItemPosInfo)comp[i].gameObject.GetComponent(typeof(ItemPosInfo));
if (q) {
posNo = q.myShotNo;
item = comp[i].gameObject.name;
// Characters 3 and 4 of the object's name select the category, so these names need at least five
// characters; for example, a name whose fourth and fifth characters are "a3" becomes a random
// gndSmall prefab.
item = item.Substring(3, 2);
newItem = null;
if (item == "a1" || item == "a2" || item == "a3" || item == "a4" || item == "a5") {
newItem = (Transform)(UnityEngine.Object.Instantiate(gndSmall[UnityEngine.Random.Range(0, gndSmall.Length)], pos, Quaternion.identity));
}
 else {
if (item == "b1" || item == "b2") {
newItem = (Transform)(UnityEngine.Object.Instantiate(gndSlide[UnityEngine.Random.Range(0, gndSlide.Length)], pos, Quaternion.identity));
}
 else {
if (item == "c1" || item == "c2") {
newItem = (Transform)(UnityEngine.Object.Instantiate(skySmall[UnityEngine.Random.Range(0, skySmall.Length)], pos, Quaternion.identity));
}
 else {
if (item == "d1" || item == "d2") {
newItem = (Transform)(UnityEngine.Object.Instantiate(gndBig[UnityEngine.Random.Range(0, gndBig.Length)], pos, Quaternion.identity));
}
 else {
if (item == "de") {
newItem = (Transform)(UnityEngine.Object.Instantiate(spider, pos, Quaternion.identity));
}
 else {
// Any code not listed above, except "zz", falls through to a skySlide prefab; "zz" leaves the
// placeholder in place.
if (item != "zz") {
newItem = (Transform)(UnityEngine.Object.Instantiate(skySlide[UnityEngine.Random.Range(0, skySlide.Length)], pos, Quaternion.identity));
}

}

}

}

}

}

// The replacement takes over the placeholder's shot number and parent, and then the placeholder is
// destroyed; each replacement prefab therefore needs an ItemPosInfo component.
if (item != "zz") {
q = (ItemPosInfo)newItem.gameObject.GetComponent(typeof(ItemPosInfo));
q.myShotNo = posNo;
newItem.transform.parent = chunk.transform;
UnityEngine.Object.Destroy(comp[i].gameObject);
}

}

}

}

}

public virtual void Main(){}
}
