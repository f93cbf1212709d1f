/*
 * Declares an empty FileUtils class with no members or behavior.
 */
using UnityEngine;

public class FileUtils   
{

}
