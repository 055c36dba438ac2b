using UnityEngine;

public class KemChongNang1 : MonoBehaviour
{
    public Dragable1 drag1;
    public GameObject banTayNext;
    public GameObject effect;
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Each physics step in contact raises child 1's alpha by 0.02, so about 50 steps bring it from
    /// 0 to 1.
    /// </summary>
    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Nguoi")
        {
            Color color = col.gameObject.transform.GetChild(1).GetComponent<SpriteRenderer>().color;
            color.a += 0.02f;
            col.gameObject.transform.GetChild(1).GetComponent<SpriteRenderer>().color = color;
            AudioManager.audioManager.PlaySingle(audioClip, true);
            // drag1.check2 is cleared here, so the effect and Invoke run once while contact lasts.
            if (color.a >= 1 && drag1.check2)
            {
                GameObject effectClone;
                effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
                Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
                drag1.check2 = false;
                Invoke("ActionNext", 1);
            }
        }
    }
    public void ActionNext()
    {
        banTayNext.SetActive(true);
    }
}
