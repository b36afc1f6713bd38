/*
 * Walks a slash-separated path of child names down from obj, one hierarchy level per segment, and
 * returns the object it reaches.
 */
using UnityEngine;

public class GetTransformInChild  {

	public static GameObject FindGameObjByPath(string name, GameObject obj){
		string[] names = name.Split( new char[]{'/'}, System.StringSplitOptions.RemoveEmptyEntries);
		if (names.Length < 0) {
			return null;
		}
		GameObject tempObj = obj;
		for ( int i=0 ; i<names.Length ; ++i ) {
			FindGameObjbyName( names[i] , ref tempObj);
		}
		return tempObj;
	}

	private static void FindGameObjbyName(string name , ref GameObject tranf){		
		// Only direct children are searched. If none matches, tranf stays the same, and the next
		// segment is looked up from that same object.
		foreach (Transform t in tranf.transform) {
			if (t.name.Equals(name)) {
				tranf = t.gameObject;
				return;
			}
		}	
	}
}
