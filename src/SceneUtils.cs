/*
 * Static helpers for locating required scene objects by name, logging an error when one is absent,
 * and for destroying every child of an object.
 */
using UnityEngine;

public class SceneUtils{

	public SceneUtils () {
		
	}

    public static void tryToFindMandatoryNamedObject(out GameObject gameObj, string gameObjName)
    {
        // GameObject.Find returns only active objects, so an inactive one is reported as missing.
        gameObj = GameObject.Find(gameObjName);
        if (gameObj == null)
        {
            Debug.LogError("Failed to find mandatory object +\"" + gameObjName + "\"");
        }
    }

    public static void tryToFindMandatoryNamedObjectComponent<TComponent>(out TComponent component,
                                                                            string gameObjName) where TComponent:Component
    {
        GameObject gameObj = GameObject.Find(gameObjName);
        if (gameObj == null)
        {
            Debug.LogError("Failed to find mandatory object +\"" + gameObjName + "\"");
        }

        component = gameObj.GetComponent<TComponent>();

        if (component == null)
        {
            Debug.LogError("Failed to find mandatory object component +\"" + typeof(TComponent).Name + "\"");
        }
    }

    public static void destroyAllChildren(GameObject gameObj)
    {
        Transform gameObjTransform = gameObj.transform;
        foreach (Transform child in gameObjTransform)
        {
            // Object.Destroy is deferred to the end of the frame, so removing children while
            // iterating the transform does not disturb the loop.
            Object.Destroy(child.gameObject);
        }
    }
}
