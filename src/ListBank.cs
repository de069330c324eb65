using UnityEngine;

public class ListBank : MonoBehaviour
{
    //Referencing this class with a static variable
    public static ListBank Instance;
    private int[] contents = new int[] { 
        1,2,3,4,5, 6, 7, 8, 9, 10 
    };
    void Awake()
    {
        Instance = this;
    }
   /******************public method for looping of all list item**************/
    public string getListContent(int index)
    {
       // index must be from 0 to 9, or this throws IndexOutOfRangeException. For example, index 0
       // returns "1".
       return contents[index].ToString();
    }
    public int getListLength()
    {
       return contents.Length;
    }
}
