/*
 * Base user record with name and level, extended by LocalUserVO and NetworkUserVO.
 */
using UnityEngine;

public class UserVO : ModelVO
{
    public string name;
    public int level;
}
