/*
 * Picks uniformly random elements. Random.Range with ints excludes the maximum, so the index
 * always stays within bounds. An empty array or sequence asks for index 0 and throws.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
 
public static class RandomExtensions  
{  
   public static T Rnd<T>(this T[] items) 
   {
    return items[Random.Range(0, items.Length)];
    }  
    public static T Rnd<T>(this IEnumerable<T> items)  
    {
     // The sequence is copied to a list on every call so it can be indexed.
     var list = items.ToList();
    return list[Random.Range(0, list.Count)];
    }  
    }  
    
    
    public class RandomFactory 
    {
    public GameObject[] Objects;
    
    /// <summary>
    /// Out-of-range indices give null, so GetRandom on an empty Objects array returns null instead
    /// of throwing.
    /// </summary>
    public GameObject Get(int i) 
    {
     if (i >= 0 && i < Objects.Length)
     return Objects[i];
    //Иначе возвращаем null
    return null;
     }
    
    public GameObject GetRandom() 
    {
    return Get(Random.Range(0, Objects.Length));
    }
}
