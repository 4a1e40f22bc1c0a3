/*
 * Runs a roll-a-ball level: FixedUpdate pushes the rigidbody from the input axes, trigger contacts
 * change the score, and Update waits for a click to change scene. The score carries between scenes
 * through the "Player Score" PlayerPrefs key, which Start reads and which is written only when a
 * won level is left. Two int flags act as booleans: levelover is set by a win or a loss, and
 * gameover only by a loss.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    private Rigidbody rb;
    public float speed;
    private int score;
    private int gameover;
    public int nextlev;
    private int levelover;
    private int prevscore;
    private int obstcount;
    public Text scoreText;
    public Text WinText;
    public Text LevelText;
    public AudioSource points;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        WinText.text = "";
        gameover = 0;
        score = PlayerPrefs.GetInt("Player Score");
        levelover = 0;
        // Count of pick-ups left to collect; when it reaches 0 the level is won.
        obstcount = 8;
        SetCountText();
        points = GetComponent<AudioSource>();
        // nextlev is the build index loaded after a win, so the shown number is one less: 3 gives
        // "Level: 2".
        LevelText.text = "Level: " + (nextlev-1).ToString();
    }

    private void FixedUpdate()
    {
        if (gameover != 1)
        {
            float moveHorizon = Input.GetAxis("Horizontal");
            float moveVert = Input.GetAxis("Vertical");
            Vector3 movement = new Vector3(moveHorizon, 0.0f, moveVert);
            rb.AddForce(movement * speed);
        }
    }
    void Update()
    {
        if(gameover == 1 &&Input.GetMouseButtonDown(0)) 
        {
            // A loss reloads scene 0 without writing PlayerPrefs, so the stored score keeps its
            // earlier value.
            SceneManager.LoadScene(0);
        }

        else if(levelover ==1 && gameover != 1 && Input.GetMouseButtonDown(0))
        {
            PlayerPrefs.SetInt("Player Score", score);
            SceneManager.LoadScene(nextlev);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("Pick-up"))
        {
            // After a loss, pick-ups stay visible and add nothing.
            if(gameover!=1) {
            other.gameObject.SetActive(false);
            points.Play();
            score = score + 1;
            obstcount = obstcount - 1;
            }


            if (obstcount == 0 && gameover == 0)

            {
                WinText.text = "CONGRATS! Tap to continue!";
                points.Play();
                levelover = 1;
                Vector3 movement = new Vector3(0, 0.0f, 0);
                rb.AddForce(movement);
                GameObject ambience = GameObject.Find("Main Camera");
                AudioSource backsound = ambience.GetComponent<AudioSource>();
                backsound.Stop();
                GameObject win = GameObject.Find("WallTrigger (1)");
                AudioSource level = win.GetComponent<AudioSource>();
                level.Play();
            }
            SetCountText();
        }
        if(other.gameObject.CompareTag("Wall") && gameover != 1 && levelover !=1)
        {
            // Each wall costs one point; dropping below zero, e.g. from 0 to -1, ends the game and
            // resets the score to 0.
            score = score - 1;

            GameObject wall = GameObject.Find("WallTrigger");
            AudioSource wallsound = wall.GetComponent<AudioSource>();
            wallsound.Play();

            SetCountText();
            if (score < 0 && gameover == 0 && levelover != 1)
            {
                WinText.text = "GAME OVER! Tap to Restart!";
                score = 0;
                gameover = 1;
                // Setting levelover as well stops later wall hits from playing sounds or changing
                // the score.
                levelover = 1;
                Vector3 movement = new Vector3(0.0f, 0.0f, 0.0f);
                rb.AddForce(movement);
                //Stop Music
                GameObject ambience = GameObject.Find("Main Camera");
                AudioSource backmusic = ambience.GetComponent<AudioSource>();
                backmusic.Stop();
            }

        }
    }
    void SetCountText()
    {
        // After the last pick-up the label is not refreshed, so it keeps the score from before
        // that pick-up.
        if (obstcount != 0)
            scoreText.text = "Score: " + score.ToString();

    }

}
