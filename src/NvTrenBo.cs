using UnityEngine;

public class NvTrenBo : MonoBehaviour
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
    /// On touching "NvTrenBo", swaps the target's children, starts the next action and removes this
    /// object.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "NvTrenBo")
        {
            transform.GetComponent<Dragable2>().enabled = false;
            col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            col.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            actionNext.SetActive(true);
            GameObject effectClone;
            effectClone = Instantiate(effect, col.gameObject.transform.position, Quaternion.identity);
            Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
            // The effect is created first because this object is destroyed in the same frame.
            Destroy(gameObject);
        }
    }
}
