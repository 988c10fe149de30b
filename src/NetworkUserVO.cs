/*
 * User record for a network user, adding a float in-game money amount.
 */
using UnityEngine;

public class NetworkUserVO :UserVO
{
    public float inGameMoney;
}
