/*
 * Declares an internal class u that has no members.
 */
using UnityEngine;

class u 
{
}
