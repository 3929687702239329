/*
 * Each physics step, a ray is cast from this object along the world forward axis, and whatever
 * object it hits becomes the centre of a level selection strip. The hit object first has the
 * shared Ui_Manager instance's makenocenter called, then its own "Zoom" animation played and its
 * storeMyVal_Gob.iamcenter flag set. The hit collider's name, "1" to "40", then picks up to two
 * entries of Ui_Manager.uimanager_ref.Levels_All that play "ZoomC". All state lives in Ui_Manager
 * and the hit objects; this class keeps only the last raycast result.
 */
using UnityEngine;


/// <summary>
/// Needs Ui_Manager.uimanager_ref to be assigned before the first physics step, since every hit
/// reads it without a null check.
/// </summary>
public class Lev_RayCast : MonoBehaviour
{
    /// <summary>
    /// Filled by Physics.Raycast through its out parameter on every FixedUpdate and read only
    /// within the same step, so its contents from an earlier step are never used.
    /// </summary>
    RaycastHit Hit_; 

    void Start()
    {
        

    }


    /// <summary>
    /// Runs at the fixed physics rate, so while something stays in front of the ray the whole
    /// sequence, including the animation calls, repeats every step.
    /// </summary>
    void FixedUpdate()
    {


        // Vector3.forward is the world +Z axis, not transform.forward, so rotating this object
        // does not change the ray's direction. Only colliders within 50 units are found. Nothing
        // at all happens on a step with no hit.
        if (Physics.Raycast(transform.position, Vector3.forward, out Hit_, 50))
        {
            // Editor aid only: draws a red segment from the ray origin to the hit point for one
            // frame. It appears in the Scene view, or in the Game view with gizmos enabled.
            Debug.DrawLine(transform.position, Hit_.point, Color.red);
            // makenocenter is called before the hit object is marked below, so on each step the
            // new centre flag is set after that call rather than before it.
            Ui_Manager.uimanager_ref.makenocenter();

            // Requires an Animator on the same GameObject as the hit collider. GetComponent
            // returns null otherwise, and calling Play on it throws, which stops the rest of this
            // step.
            Hit_.collider.transform.GetComponent<Animator>().Play("Zoom");
            // Also requires a storeMyVal_Gob on that GameObject. A missing component throws here,
            // after "Zoom" has already started.
            Hit_.collider.transform.GetComponent<storeMyVal_Gob>().iamcenter = true;

            // For a collider named n from 2 to 39, the entries at Levels_All indices n-2 and n
            // play "ZoomC". The two ends are special cases with one entry each. Any other name
            // matches no branch and gets only the "Zoom" and flag steps above. The largest index
            // used is 39, so Levels_All must hold at least 40 entries.
            if (Hit_.collider.name == "1")
            {
                // Name "1" has no index n-2 (that would be -1), so only index 1 is animated.
                Ui_Manager.uimanager_ref.Levels_All[1].GetComponent<Animator>().Play("ZoomC");
            }

            else if (Hit_.collider.name == "2")
            {
                // Name "2" gives indices 0 and 2, the first branch that uses two entries.
                Ui_Manager.uimanager_ref.Levels_All[0].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[2].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "3")
            {
                Ui_Manager.uimanager_ref.Levels_All[1].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[3].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "4")
            {
                Ui_Manager.uimanager_ref.Levels_All[2].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[4].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "5")
            {
                Ui_Manager.uimanager_ref.Levels_All[3].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[5].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "6")
            {
                Ui_Manager.uimanager_ref.Levels_All[4].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[6].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "7")
            {
                Ui_Manager.uimanager_ref.Levels_All[5].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[7].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "8")
            {
                Ui_Manager.uimanager_ref.Levels_All[6].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[8].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "9")
            {
                // Same rule for "9": indices 9 and 7 (n and n-2), listed in the opposite order to
                // the earlier branches. Both calls happen in the same step, so the order has no
                // visible effect.
                Ui_Manager.uimanager_ref.Levels_All[9].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[7].GetComponent<Animator>().Play("ZoomC");

            }
            else if (Hit_.collider.name == "10")
            {
                // Worked example: a hit on "10" animates indices 10 and 8.
                Ui_Manager.uimanager_ref.Levels_All[10].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[8].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "11")
            {
                Ui_Manager.uimanager_ref.Levels_All[11].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[9].GetComponent<Animator>().Play("ZoomC");

            }
            else if (Hit_.collider.name == "12")
            {
                Ui_Manager.uimanager_ref.Levels_All[12].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[10].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "13")
            {
                Ui_Manager.uimanager_ref.Levels_All[13].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[11].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "14")
            {
                Ui_Manager.uimanager_ref.Levels_All[14].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[12].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "15")
            {
                Ui_Manager.uimanager_ref.Levels_All[15].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[13].GetComponent<Animator>().Play("ZoomC");

            }

            else if (Hit_.collider.name == "16")
            {
                // Name "16" gives indices 16 and 14. Each branch repeats the full
                // Ui_Manager.uimanager_ref.Levels_All lookup and GetComponent call, with no
                // caching between steps.
                Ui_Manager.uimanager_ref.Levels_All[16].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[14].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "17")
            {
                Ui_Manager.uimanager_ref.Levels_All[17].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[15].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "18")
            {
                Ui_Manager.uimanager_ref.Levels_All[18].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[16].GetComponent<Animator>().Play("ZoomC");

            }
            else if (Hit_.collider.name == "19")
            {
                Ui_Manager.uimanager_ref.Levels_All[19].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[17].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "20")
            {
                Ui_Manager.uimanager_ref.Levels_All[20].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[18].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "21")
            {
                Ui_Manager.uimanager_ref.Levels_All[21].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[19].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "22")
            {
                Ui_Manager.uimanager_ref.Levels_All[22].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[20].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "23")
            {
                Ui_Manager.uimanager_ref.Levels_All[23].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[21].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "24")
            {
                // Name "24" gives indices 24 and 22. Every entry used must itself carry an
                // Animator, or GetComponent returns null and Play throws.
                Ui_Manager.uimanager_ref.Levels_All[24].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[22].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "25")
            {
                Ui_Manager.uimanager_ref.Levels_All[25].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[23].GetComponent<Animator>().Play("ZoomC");

            }
            else if (Hit_.collider.name == "26")
            {
                Ui_Manager.uimanager_ref.Levels_All[26].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[24].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "27")
            {
                Ui_Manager.uimanager_ref.Levels_All[27].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[25].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "28")
            {
                Ui_Manager.uimanager_ref.Levels_All[28].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[26].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "29")
            {
                Ui_Manager.uimanager_ref.Levels_All[29].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[27].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "30")
            {
                Ui_Manager.uimanager_ref.Levels_All[30].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[28].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "31")
            {
                Ui_Manager.uimanager_ref.Levels_All[31].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[29].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "32")
            {
                Ui_Manager.uimanager_ref.Levels_All[32].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[30].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "33")
            {

                // Name "33" gives indices 33 and 31.
                Ui_Manager.uimanager_ref.Levels_All[33].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[31].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "34")
            {
                Ui_Manager.uimanager_ref.Levels_All[34].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[32].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "35")
            {
                Ui_Manager.uimanager_ref.Levels_All[35].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[33].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "36")
            {
                Ui_Manager.uimanager_ref.Levels_All[36].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[34].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "37")
            {
                Ui_Manager.uimanager_ref.Levels_All[37].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[35].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "38")
            {
                Ui_Manager.uimanager_ref.Levels_All[38].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[36].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "39")
            {
                // Name "39" reaches index 39, the highest index any branch uses.
                Ui_Manager.uimanager_ref.Levels_All[39].GetComponent<Animator>().Play("ZoomC");
                Ui_Manager.uimanager_ref.Levels_All[37].GetComponent<Animator>().Play("ZoomC");
            }
            else if (Hit_.collider.name == "40")
            {

                // Name "40" would need index 40 for its n side, and no branch reads that index, so
                // only index 38 (n-2) is animated.
                Ui_Manager.uimanager_ref.Levels_All[38].GetComponent<Animator>().Play("ZoomC");
            }



        }





    }




}
