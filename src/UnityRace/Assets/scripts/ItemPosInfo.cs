using UnityEngine;

[System.Serializable]
public class ItemPosInfo : MonoBehaviour
{
public int myShotNo; //'s'화 시키고 남은 시체는 자신이 속한 샷 번호로 지우기위함

public virtual void Delete(int shotNo){
	if(myShotNo <= shotNo) Destroy(this.gameObject);
}
}
