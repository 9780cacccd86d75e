/*
 * Asset holding two lists of names, created from the Erase/Firebase menu.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New item", menuName = "Erase/Firebase")]
public class EraseFirebase : ScriptableObject
{
    public string[] allItemsForDelete;
    public string[] allItemsNotFoldersForDelete;
}
