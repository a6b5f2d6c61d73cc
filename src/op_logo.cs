using System;
using UnityEngine;

/// <summary>
/// Logo object named "obrefen" opens the website; any other object with this script loads scene 1.
/// </summary>
[Serializable]
public class op_logo : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
        if (gameObject.name != "obrefen")
        {
            Application.LoadLevel(1);
            return;
        }

        Application.OpenURL("http://www.obrefen.example/");
    }

    public virtual void Update()
    {
        // Called every frame from each logo instance.
        game_class.BackButton();
    }

    public virtual void Main()
    {
    }
}
