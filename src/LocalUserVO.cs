/*
 * Local player's user record, adding an integer money amount to UserVO.
 */
using UnityEngine;

public class LocalUserVO :UserVO
{
    public int money;
}
