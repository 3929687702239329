using UnityEngine;

public class Self_Maintain : MonoBehaviour {

    public float time_;

    int i=0;

	void OnEnable () {
        // The object hides itself after time_ seconds.
        Invoke("OwnFalse", time_);

        // i survives disabling, so each enable switches between Miss1 and Miss2.
        if (i == 0)
        {
            i = 1;
            GetComponent<Animator>().Play("Miss1");
        }

        else
        {
            i = 0;
            GetComponent<Animator>().Play("Miss2");
        }
	}

    void OwnFalse()
    {
        gameObject.SetActive(false);
    }
}
