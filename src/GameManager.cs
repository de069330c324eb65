/*
 * Holds game state shared across scenes as plain public fields, such as the chosen character
 * index, the random face, the scene number and the match counters. All access goes through
 * Instance because the constructor is private.
 */
using UnityEngine;


public class GameManager
{
    private GameManager()
    {

    }

    private static GameManager instance;
    public int color_no = 1;
    public static GameObject hen1;
	public Vector3 is_old_position;
	public int CharactersCount;
	public int henCount=0;
	public int counter;
	public int ctr;
	public int ct;
	public int randFace;
	public int DressCount;
	public int colliderDotsCount;
	public int pocketCount;
	public int temporaryColor;
	public bool control=false;
	public int SceneNo;
	public int colorCount11=0, texturesCount=0, pocketMatch=0, dressMatch=0, textureMatch=0, ColorMatch=0;
	public int textDress, textpocket, TextTextures=0, Textcolor=0,loadingTextFinal11;
	public int LevelNo =0, next =0, win =0, deco =0,level=0;
    /// <summary>
    /// The object is created on first read. It is a plain C# object rather than a MonoBehaviour, so
    /// scene loads do not destroy it.
    /// </summary>
    public static GameManager Instance
    {
        get {
            if (instance == null) {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
