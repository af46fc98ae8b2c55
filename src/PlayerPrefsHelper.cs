/*
 * Wraps Unity's PlayerPrefs with type-dispatched access for int, float and string values. Save
 * picks the setter from the boxed value's runtime type, flushes to disk and returns the same
 * object. Load reads by a requested Type and throws PlayerPrefsException when the key is absent,
 * which callers use to detect a first read and write a default.
 */
using UnityEngine;
using System;

public class PlayerPrefsHelper {

	/// <summary>
	/// Сохраняет фомат в реестр
	/// </summary>
	/// <returns>The save.</returns>
	/// <param name="key">Key.</param>
	/// <param name="value">Value.</param>
	public static object Save(string key, object value){
        
        // если формат - int
        if (value.GetType() == typeof(int)) 
        {
            // Dispatch is by exact runtime type, so a boxed long or double matches no branch and
            // ends in the exception.
            PlayerPrefs.SetInt(key, (int)value);
            PlayerPrefs.Save();
            return value;
        }

        // если формат - float
        if (value.GetType() == typeof(float)) 
        {
            PlayerPrefs.SetFloat(key, (float)value);
            PlayerPrefs.Save();
            return value;
        }

        // если формат - string
        if (value.GetType() == typeof(string)) 
        {
            PlayerPrefs.SetString(key, (string)value);
            PlayerPrefs.Save();
            return value;
        }

        // ошибка
        throw new PlayerPrefsException("Invalid type \"" + value.GetType());
	}

	public static object Load(string key, Type type){

        // Starts as a boxed int 0, so a requested type other than int, float or string returns int
        // 0 even when the key exists.
        object buff = 0;
        if (PlayerPrefs.HasKey(key))
        {
            // если формат - int
            if (type == typeof(int))
                buff = PlayerPrefs.GetInt(key);

            // если формат - float
            if (type == typeof(float))
                buff = PlayerPrefs.GetFloat(key);

            // если формат - string
            if (type == typeof(string))
                buff = PlayerPrefs.GetString(key);

            return buff;
        }
        else throw new PlayerPrefsException("The Key \"" + key + "\" is not exist");
	}

    /// <summary>
    /// Returns true after deleting the key; false comes back only if a PlayerPrefsException reaches
    /// the catch.
    /// </summary>
    public static bool Remove(string key)
    {
        try
        {
            PlayerPrefs.DeleteKey(key);
            return true;
        }
        catch (PlayerPrefsException e)
        {
            Debug.Log(e.Message);
            return false;
        }
    }

    public static bool RemoveAll()
    {
        try
        {
            PlayerPrefs.DeleteAll();
            return true;
        }
        catch (PlayerPrefsException e)
        {
            Debug.Log(e.Message);
            return false;
        }
    }
}
