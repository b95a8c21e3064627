/*
 * Runs a looping stage where the first player object crossing either edge moves both player
 * objects by a fixed offset. The stage count then climbs or resets depending on whether the layout
 * just left had an anomaly. Replacement rerolls the anomaly, flips at most one poster and swaps
 * the stage sprite.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GeneratorController : MonoBehaviour
{
    [SerializeField]
    GameObject[] playerObje;

    [SerializeField]
    SpriteRenderer[] poster;

    [SerializeField]
    SpriteRenderer defalutStage;

    [SerializeField]
    Sprite[] no_stage;

    int rand;

    int stage;

    bool hasAnomaly;

    void Start()
    {
        defalutStage = GetComponent<SpriteRenderer>();
        Application.targetFrameRate = 60;
        Replacement();
    }

    void Update()
    {
        // Leaving right past x 8 shifts both 45.3 left. Stage climbs only when no anomaly was
        // shown, otherwise it drops to 0.
        if (playerObje[0].transform.position.x > 8f && stage < 9)
        {
            playerObje[0].transform.Translate(-45.3f, 0, 0);
            playerObje[1].transform.Translate(-45.3f, 0, 0);

            if (!hasAnomaly && stage < 10)
            {
                stage++;
            }
            else if (hasAnomaly)
            {
                stage = 0;
            }

            Replacement();
        }

        // Leaving left past x -45.33 shifts both 49.3 right. Here stage climbs only after an
        // anomaly layout.
        if (playerObje[0].transform.position.x < -45.33f)
        {
            playerObje[0].transform.Translate(49.3f, 0, 0);
            playerObje[1].transform.Translate(49.3f, 0, 0);

            if (hasAnomaly && stage < 9)
            {
                stage++;
            }
            else if (!hasAnomaly)
            {
                stage = 0;
            }

            Replacement();
        }

        // Right-edge wrapping stops at stage 9, so at that stage the player can walk on past x 40
        // and reach the end scene.
        if (stage == 9 && playerObje[0].transform.position.x > 40f)
        {
            SceneManager.LoadScene("EndScene");
        }
    }

    void Replacement()
    {
        // The integer overload excludes the maximum, so sample is 0 or 1, giving a one-in-two
        // anomaly chance.
        int sample = Random.Range(0, 2);

        if (sample == 0)
        {
            hasAnomaly = true;
        }
        else
        {
            hasAnomaly = false;
        }

        // Unflips last time's poster before choosing again, so at most one poster is upside down.
        poster[rand].flipY = false;

        if(hasAnomaly)
        {
        rand = Random.Range(0, poster.Length);
        poster[rand].flipY = true;
        }

        if(stage < 10)
        {
            // no_stage needs an entry for each reachable stage, 0 through 9.
            defalutStage.sprite = no_stage[stage];
        }
    }
}
