/*
 * Fades in a light and its particle glow, then replaces itself with the dianji object. Start makes
 * the tint fully transparent. Update raises intensity by speed per second and sets alpha to
 * intensity × 0.04; at intensity 8 it spawns dianji 0.5 units lower and destroys this object.
 */
using UnityEngine;

public class guangtishi : MonoBehaviour {
    public GameObject light;
    public GameObject dianji;
    public float speed = 7;
	// Use this for initialization
	void Start () {
        gameObject.GetComponent<ParticleRenderer>().material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, 0f));
	}
	
	// Update is called once per frame
	void Update () {
        if (light.GetComponent<Light>().intensity < 8)
        {
            light.GetComponent<Light>().intensity += Time.deltaTime * speed;
            gameObject.GetComponent<ParticleRenderer>().material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, light.GetComponent<Light>().intensity * 0.04f));

        }
        else
        {
            Instantiate(dianji, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.5f, gameObject.transform.position.z), gameObject.transform.rotation);
            Destroy(gameObject);
        }
	}
}
