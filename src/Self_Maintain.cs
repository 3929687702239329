using UnityEngine;

public class Self_Maintain : MonoBehaviour {

    public float time_;

    int missToggle=0;

	void OnEnable () {
        // The object hides itself after time_ seconds.
        Invoke("OwnFalse", time_);

        // missToggle survives disabling, so each enable switches between Miss1 and Miss2.
        if (missToggle == 0)
        {
            missToggle = 1;
            GetComponent<Animator>().Play("Miss1");
        }

        else
        {
            missToggle = 0;
            GetComponent<Animator>().Play("Miss2");
        }
	}

    void OwnFalse()
    {
        gameObject.SetActive(false);
    }
}
