/*
 * Stores arrays and Vector3 values in PlayerPrefs by joining their elements into one string and
 * splitting it back on read. Numbers and bools use '|' as the separator; strings use '\n' unless
 * another separator is passed. Setters return false for an empty array or when
 * PlayerPrefs.SetString throws, and getters return an empty array, or one filled with a default,
 * when the key is missing. Elements are written with their default text form and parsed back with
 * Convert, so a stored part that does not parse makes the getter throw.
 */
using UnityEngine; 
 
//过于简陋,就不加命名空间了^-^//
public static class PlayerPrefsX
{ 
    //Apis//

    #region SetVector3 

    public static bool SetVector3(string key, Vector3 vector) 
    { 
        // Saved as a three-element float array, so it can also be read with GetFloatArray.
        return PlayerPrefsX.SetFloatArray(key, new float[] { vector.x, vector.y, vector.z }); 
    } 

    #endregion SetVector3 

    #region GetVector3 

    public static Vector3 GetVector3(string key) 
    { 
        float[] tmpArray = PlayerPrefsX.GetFloatArray(key); 
        // A missing key yields an empty array, so this returns Vector3.zero rather than indexing
        // past the end.
        if (tmpArray.Length < 3) return Vector3.zero; 

        return new Vector3(tmpArray[0], tmpArray[1], tmpArray[2]); 
    } 

    #endregion GetVector3 

    #region SetBoolArray 

    /// <summary>
    /// Example: {true, false} is stored as True|False; an empty array stores nothing and returns
    /// false.
    /// </summary>
    public static bool SetBoolArray(string key, params bool[] boolArray) 
    { 
        if (boolArray.Length == 0) return false; 

        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(); 
        for (int i = 0; i < boolArray.Length - 1; ++i) 
        { 
            stringBuilder.Append(boolArray[i]).Append("|"); 
        } 

        stringBuilder.Append(boolArray[boolArray.Length - 1]); 

        try 
        { 
            PlayerPrefs.SetString(key, stringBuilder.ToString()); 
        } 
        catch (System.Exception) 
        { 
            return false; 
        } 

        return true; 
    } 

    #endregion SetBoolArray 

    #region GetBoolArray 

    public static bool[] GetBoolArray(string key) 
    { 
        if (PlayerPrefs.HasKey(key) == true) 
        { 
            string[] tmpStringArray = PlayerPrefs.GetString(key).Split("|"[0]); 
            bool[] tmpBoolArray = new bool[tmpStringArray.Length]; 
            for (int i = 0; i < tmpStringArray.Length; ++i) 
            { 
                // Convert.ToBoolean accepts the True and False text written by SetBoolArray.
                tmpBoolArray[i] = System.Convert.ToBoolean(tmpStringArray[i]); 
            } 

            return tmpBoolArray; 
        } 

        return new bool[0]; 
    } 

    /// <summary>
    /// The defaults apply only when the key is missing; a stored array comes back at its own
    /// length, whatever defaultSize is.
    /// </summary>
    public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize) 
    { 
        if (PlayerPrefs.HasKey(key) == true) 
        { 
            return GetBoolArray(key); 
        } 

        bool[] tmpBoolArray = new bool[defaultSize]; 
        for (int i = 0; i < defaultSize; ++i) 
        { 
            tmpBoolArray[i] = defaultValue; 
        } 

        return tmpBoolArray; 
    } 

    #endregion GetBoolArray 

    #region SetIntArray 

    /// <summary>
    /// Player uses this and GetIntArray for its arrowid array.
    /// </summary>
    public static bool SetIntArray(string key, params int[] intArray) 
    { 
        if (intArray.Length == 0) return false; 

        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(); 
        for (int i = 0; i < intArray.Length - 1; ++i) 
        { 
            stringBuilder.Append(intArray[i]).Append("|"); 
        } 

        stringBuilder.Append(intArray[intArray.Length - 1]); 

        try 
        { 
            PlayerPrefs.SetString(key, stringBuilder.ToString()); 
        } 
        catch (System.Exception) 
        { 
            return false; 
        } 

        return true; 
    } 

    #endregion SetIntArray

    #region GetIntArray 

    public static int[] GetIntArray(string key) 
    { 
        if (PlayerPrefs.HasKey(key) == true) 
        { 
            // Each '|'-separated part is parsed with Convert.ToInt32, which throws on text that is
            // not an integer.
            string[] tmpStringArray = PlayerPrefs.GetString(key).Split("|"[0]); 
            int[] tmpIntArray = new int[tmpStringArray.Length]; 
            for (int i = 0; i < tmpStringArray.Length; ++i) 
            { 
                tmpIntArray[i] = System.Convert.ToInt32(tmpStringArray[i]); 
            } 

            return tmpIntArray; 
        } 

        return new int[0]; 
    } 

    public static int[] GetIntArray(string key, int defaultValue, int defaultSize) 
    { 
        if (PlayerPrefs.HasKey(key) == true) 
        { 
            return GetIntArray(key); 
        } 

        int[] tmpIntArray = new int[defaultSize]; 
        for (int i = 0; i < defaultSize; ++i) 
        { 
            tmpIntArray[i] = defaultValue; 
        } 

        return tmpIntArray; 
    } 

    #endregion GetIntArray 

    #region SetFloatArray 

    /// <summary>
    /// Floats are appended and later parsed using the current culture's number format; '|' keeps
    /// elements apart even where the decimal mark is a comma.
    /// </summary>
    public static bool SetFloatArray(string key, params float[] floatArray) 
    { 
        if (floatArray.Length == 0) return false; 

        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(); 
        for (int i = 0; i < floatArray.Length - 1; ++i) 
        { 
            stringBuilder.Append(floatArray[i]).Append("|"); 
        } 

        stringBuilder.Append(floatArray[floatArray.Length - 1]); 

        try 
        { 
            PlayerPrefs.SetString(key, stringBuilder.ToString()); 
        } 
        catch (System.Exception) 
        { 
            return false; 
        } 

        return true; 
    } 

    #endregion SetFloatArray 

    #region GetFloatArray 

    public static float[] GetFloatArray(string key) 
    { 
        if (PlayerPrefs.HasKey(key) == true) 
        { 
            string[] tmpStringArray = PlayerPrefs.GetString(key).Split("|"[0]); 
            float[] tmpFloatArray = new float[tmpStringArray.Length]; 
            for (int i = 0; i < tmpStringArray.Length; ++i) 
            { 
                tmpFloatArray[i] = System.Convert.ToSingle(tmpStringArray[i]); 
            } 

            return tmpFloatArray; 
        } 

        return new float[0]; 
    } 

    public static float[] GetFloatArray(string key, float defaultValue, int defaultSize) 
    { 
        if(PlayerPrefs.HasKey(key) == true) 
        { 
            return GetFloatArray(key); 
        } 

        float[] tmpFloatArray = new float[defaultSize]; 
        for (int i = 0; i < defaultSize; ++i) 
        { 
            tmpFloatArray[i] = defaultValue; 
        } 

        return tmpFloatArray; 
    } 

    #endregion GetFloatArray 

    #region SetStringArray 

    /// <summary>
    /// string.Join adds no escaping, so an element that contains the separator comes back as more
    /// than one element on read.
    /// </summary>
    public static bool SetStringArray(string key, char separator, params string[] stringArray) 
    { 
        if (stringArray.Length == 0) return false; 

        try 
        { 
            PlayerPrefs.SetString(key, string.Join(separator.ToString(), stringArray)); 
        } 
        catch (System.Exception) 
        { 
            return false; 
        } 

        return true; 
    } 

    public static bool SetStringArray(string key, params string[] stringArray) 
    { 
        if (SetStringArray(key, "\n"[0], stringArray) == false) return false; 

        return true; 
    } 

    #endregion SetStringArray 

    #region GetStringArray 

    public static string[] GetStringArray(string key, char separator) 
    { 
        if (PlayerPrefs.HasKey(key) == true) 
        { 
            return PlayerPrefs.GetString(key).Split(separator); 
        } 

        return new string[0]; 
    } 

    public static string[] GetStringArray(string key) 
    { 
        if (PlayerPrefs.HasKey(key) == true) 
        { 
            return PlayerPrefs.GetString(key).Split("\n"[0]); 
        } 

        return new string[0]; 
    } 

    /// <summary>
    /// Like GetStringArray(key, separator), but builds defaultSize copies of defaultValue when the
    /// key is missing.
    /// </summary>
    public static string[] GetStringArray(string key, char separator, string defaultValue, int defaultSize)
    { 
        if (PlayerPrefs.HasKey(key) == true) 
        { 
            return PlayerPrefs.GetString(key).Split(separator); 
        } 

        string[] tmpStringArray = new string[defaultSize]; 
        for (int i = 0; i < defaultSize; ++i) 
        { 
            tmpStringArray[i] = defaultValue; 
        } 

        return tmpStringArray; 
    } 

    public static string[] GetStringArray(string key, string defaultValue, int defaultSize) 
    { 
        return GetStringArray(key, "\n"[0], defaultValue, defaultSize); 
    } 
    #endregion GetStringArray 
} 
