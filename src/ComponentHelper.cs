/*
 * Returns the first T on the component's own object or its nearest ancestor, else null.
 */
using UnityEngine;

public class ComponentHelper {
public static T GetParentComponent<T>(Component component) where T:Component{
	for (Transform t=component.transform;t!=null;t=t.parent){
	T found=t.GetComponent<T>();
	if (found!=null) return found;
	}
	return null;
}
}
