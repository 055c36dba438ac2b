/*
 * Counts entries by XaPhong-tagged colliders, with a sound and a particle burst for each. The
 * entry that makes dem equal checkDem clears drag1.check2, hides drag1's banTayNext and spawns an
 * effect. One second later it shows this class's own banTayNext.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DauGoi_6 : MonoBehaviour
{
    private int dem;
    public int checkDem;
    public Dragable1 drag1;
    public GameObject effect;
    public GameObject banTayNext;
    public AudioClip audioClip;

    void Start()
    {
        dem = 0;
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "XaPhong")
        {
            AudioManager.audioManager.PlaySingle(audioClip, true);
            col.gameObject.GetComponent<ParticleSystem>().Play();
            dem++;

            if (dem == checkDem)
            {
                drag1.check2 = false;
                drag1.banTayNext.SetActive(false);
                GameObject effectClone = Instantiate(effect, new Vector3(0, 0), Quaternion.identity);
                Destroy(effectClone, 5f);
                // Invoke finds ActionNext by name, so renaming that method breaks this call
                // without a compile error.
                Invoke("ActionNext", 1f);
            }
        }
    }

    public void ActionNext()
    {
        banTayNext.SetActive(true);
    }
}
