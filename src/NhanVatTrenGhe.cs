/*
 * Lets the player rub this object by dragging on it. Each drag frame hides child 0 and lowers the
 * alpha of child 1 by 0.02, so about 50 frames clear it from full alpha. The first time the alpha
 * reaches zero, it spawns an effect, enables the parent's CircleCollider2D and Dragable2, and
 * shows banTayNext one second later. Releasing early brings child 0 back.
 */
using UnityEngine;

public class NhanVatTrenGhe : MonoBehaviour
{
    public GameObject banTayNext;
    public GameObject effect;
    public AudioClip audioClip;
    /// <summary>
    /// Set false once the rub completes, so the finish steps run only once and child 0 is no longer
    /// re-shown on release.
    /// </summary>
    bool check;
    // Use this for initialization
    void Start()
    {
        check = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDrag()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        Color color = transform.GetChild(1).GetComponent<SpriteRenderer>().color;
        color.a -= 0.02f;
        transform.GetChild(1).GetComponent<SpriteRenderer>().color = color;
        AudioManager.audioManager.PlaySingle(audioClip, true);
        if (color.a <= 0 && check)
        {
            GameObject effectClone;
            effectClone = Instantiate(effect, transform.position, Quaternion.identity);
            Destroy(effectClone, 5);	//5 là biến thời gian bạn muốn nhé
            transform.parent.GetComponent<CircleCollider2D>().enabled = true;
            transform.parent.GetComponent<Dragable2>().enabled = true;
            // Calls ActionNext by name after one second, so the method name must stay ActionNext.
            Invoke("ActionNext", 1);
            check = false;
        }
    }
    void OnMouseUp()
    {
        if (check)
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
    }
    public void ActionNext()
    {
        banTayNext.SetActive(true);
    }
}
