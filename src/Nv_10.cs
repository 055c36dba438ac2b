using UnityEngine;

public class Nv_10 : MonoBehaviour
{
    public GameObject actionNext;
    public GameObject effect;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// On touching "Ghe", stops dragging, hides this object's child 1 and swaps the chair's child 0
    /// for child 1.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Ghe")
        {
            GetComponent<Dragable2>().check2 = false;
            transform.GetChild(1).gameObject.SetActive(false);
            col.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            GameObject effectClone;
            effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
            Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
            actionNext.SetActive(true);
        }
    }
}
