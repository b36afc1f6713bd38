/*
 * Pushes grass aside when the character taken from target's MouseLookcc moves through it in a
 * movement animation. Update does nothing unless person plays run, chongfeng, duoshan, shanxian or
 * bing2 and is within 1.6. The first four clips call GrassFs each frame within 1.5, restoring bs1
 * to 45. bing2 only lets a push that has already started finish.
 */
using UnityEngine;

public partial class GrassForce2_run : MonoBehaviour {
	public GameObject person;
	public GameObject target;
	int num=0;
	bool pd=false;
	float dis=0;
	float dis1=0;
	float bs1 = 45;
	Vector3 Relative;
	Vector3[] verticesold;
	
	void Start()
	{
		Mesh mesh = GetComponent<MeshFilter> ().mesh;
		verticesold = mesh.vertices;
		
	}
	
	
	void Update () 
	{
		if(zhuangtai.shezhi < 5)return;
		person = target.GetComponent<MouseLookcc>().person;
		if(!person.GetComponent<Animation>().IsPlaying("run")&&
		   !person.GetComponent<Animation>().IsPlaying("chongfeng")&&
		   !person.GetComponent<Animation>().IsPlaying("duoshan")&&
		   !person.GetComponent<Animation>().IsPlaying("shanxian")&&
		   !person.GetComponent<Animation>().IsPlaying("bing2"))return;
		
		dis1 = Vector3.Distance (this.gameObject.transform.position, person.transform.position);
		
		// Returning here also skips the write-back, so the mesh keeps its last shape.
		if(dis1 > 1.6f)return;//几米之外关闭草丛效果
		Mesh mesh = GetComponent<MeshFilter> ().mesh;
		Vector3[] vertices = mesh.vertices;		
		if(person.GetComponent<Animation>().IsPlaying("run")||
		   person.GetComponent<Animation>().IsPlaying("chongfeng")||
		   person.GetComponent<Animation>().IsPlaying("duoshan")||
		   person.GetComponent<Animation>().IsPlaying("shanxian"))
		{
			if(dis1<1.5f)
			{		
				// Strength grows as the person nears: at 1.0 away dis is 2.9, and at 1.5 it is
				// 2.4.
				GrassFs(person,3.9f-dis1); 		
			}
		}
		if(pd)
		{
			GrassAnimation_x(vertices, Relative.x);
			GrassAnimation_y(vertices, Relative.z);
		}
		mesh.vertices =vertices;	
		mesh.RecalculateNormals();
	}
	
	public void GrassFs(GameObject fuzi,float distanse)
	{		
		Relative = transform.InverseTransformPoint (fuzi.transform.position);
		pd=true;
		bs1=45;
		num=1;
		dis=distanse;	//走近草的距离由近拉走时的反映
		
	}
	
	
	
	private void GrassAnimation_x(Vector3[] vertices,float x) 
	{
		x=x*-1*dis;
		for (var i = 0; i < vertices.Length; i++) 
		{
			
			if(vertices[i].y>(-0.15f))
			{
				// bs1 loses 5×deltaTime for each vertex above -0.15, across both passes; at
				// deltaTime 0.02 that is 0.1 each, so 50 vertices use up the 5 units down to 40.
				bs1-=Time.deltaTime*5; 		
				if(bs1>40)
				{
					vertices[i].x += (vertices[i].y+0.15f)* Time.deltaTime * 6 * x;//风吹的力度
					vertices[i].y -= Time.deltaTime*0.1f;						
				}
				else
				{
					pd=false;
					num=0;
				}
			}
		}
	}
	private void GrassAnimation_y(Vector3[] vertices,float z)
	{
		z=z*-1*dis;
		for (var i = 0; i < vertices.Length; i++) 
		{
			if(vertices[i].y>(-0.15f))
			{
				
				bs1-=Time.deltaTime*5; 		
				if(bs1>40)
				{
					vertices[i].z += (vertices[i].y+0.15f)* Time.deltaTime * 6 * z;					
					vertices[i].y -= Time.deltaTime*0.1f;
					
				}
				else
				{
					pd=false;
					num=0;
				}
			}
		}
	}
}
