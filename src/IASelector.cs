/*
 * Disables every IA in lIA, then re-enables one picked at random with a chance proportional to its
 * probability.
 */
using UnityEngine;
using System.Collections.Generic;

public class IASelector : MonoBehaviour
{
    public List<IA> lIA;

	// Use this for initialization
	void Start () {
        float probaTotal = 0;
        foreach(IA ia in lIA)
        {
            probaTotal += ia.probability;
            ia.enabled = false;
        }

        float rand = Random.Range(0, probaTotal);
        foreach (IA ia in lIA)
        {
            // Example: with probabilities 1 and 3 and rand 2.5, the first test fails, rand becomes
            // 1.5 and the second IA is enabled.
            if(rand <= ia.probability)
            {
                ia.enabled = true;
                break;
            }

            rand -= ia.probability;
        }
	}
	
	// Update is called once per frame
	void Update () { }
}
