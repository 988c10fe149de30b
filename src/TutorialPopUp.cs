/*
 * Tutorial popup that adds only its name constant to PopUp.
 */
using UnityEngine;

public class TutorialPopUp :PopUp
{
    public const string NAME = "TutorialPopUp";

    
}
