/*
 * Moves a helicopter each frame with five short raycasts. Two forward feelers shift it sideways
 * away from objects tagged Collider, and three vertical rays keep it low over Ground and away from
 * Collider objects overhead. Each ray is drawn green and redrawn red when it hits.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliAI : MonoBehaviour
{
    public RaycastHit Hit1;
    public RaycastHit Hit2;
    public RaycastHit Hit3;
    public RaycastHit Hit4;
    public RaycastHit Hit5;
    public Vector3 temp;
    public virtual void Start()
    { }
    public virtual void Update()
    {
        temp = transform.position;
        // Starts 1.3 units behind and 0.15 units along world +x from the origin, so with length
        // 1.5 it reaches only 0.2 units ahead.
        Debug.DrawRay(transform.position + new Vector3(0.15f,0.2f,-1.3f),Vector3.forward * 1.5f,Color.green);
        if (Physics.Raycast(transform.position + new Vector3(0.15f,0.2f,-1.3f),Vector3.forward,out Hit1,1.5f)) {
            Debug.DrawRay(transform.position + new Vector3(0.15f,0.2f,-1.3f),Vector3.forward * 1.5f,Color.red);
            if (Hit1.collider.gameObject.tag == "Collider") {
                // A hit on the +x feeler moves the helicopter toward -x at 0.5 units per second;
                // the next feeler does the reverse.
                temp.x -= 0.5f * Time.deltaTime;
                temp.y = transform.position.y;
                temp.z = transform.position.z;
                transform.position = temp;
            }
        }
        Debug.DrawRay(transform.position + new Vector3(-0.15f,0.2f,-1.3f),Vector3.forward * 1.5f,Color.green);
        if (Physics.Raycast(transform.position + new Vector3(-0.15f,0.2f,-1.3f),Vector3.forward,out Hit2,1.5f)) {
            Debug.DrawRay(transform.position + new Vector3(-0.15f,0.2f,-1.3f),Vector3.forward * 1.5f,Color.red);
            // temp still holds any shift from the first feeler, so if both feelers hit in one
            // frame their moves cancel.
            if (Hit2.collider.gameObject.tag == "Collider") {
                temp.x += 0.5f * Time.deltaTime;
                temp.y = transform.position.y;
                temp.z = transform.position.z;
                transform.position = temp;
            }
        }
        Debug.DrawRay(transform.position + new Vector3(0f,0f,0.1f),Vector3.down * 2f,Color.green);
        // Any collider within 2 units below counts, whatever its tag. With nothing there the
        // helicopter sinks at 3 units per second.
        if (Physics.Raycast(transform.position + new Vector3(0f,0f,0.1f),Vector3.down,out Hit3,2f)) Debug.DrawRay(transform.position + new Vector3(0f,0f,0.1f),Vector3.down * 2f,Color.red); else transform.position = new Vector3(transform.position.x,transform.position.y - 3f * Time.deltaTime,transform.position.z);
        Debug.DrawRay(transform.position + new Vector3(0f,0f,0f),Vector3.down * 0.2f,Color.green);
        // Together with the previous ray this keeps the origin roughly between 0.2 and 2 units
        // above Ground; closer than 0.2 it climbs at 3 units per second.
        if (Physics.Raycast(transform.position + new Vector3(0f,0f,0f),Vector3.down,out Hit4,0.2f)) {
            Debug.DrawRay(transform.position + new Vector3(0f,0f,0f),Vector3.down * 0.2f,Color.red);
            if (Hit4.collider.gameObject.tag == "Ground") {
                transform.position = new Vector3(transform.position.x,transform.position.y + 3f * Time.deltaTime,transform.position.z);
            }
        }
        // -Vector3.down points up, so a Collider within 0.5 units above the point 0.4 over the
        // origin pushes the helicopter down.
        Debug.DrawRay(transform.position + new Vector3(0f,0.4f,0f),-Vector3.down * 0.5f,Color.green);
        if (Physics.Raycast(transform.position + new Vector3(0f,0.4f,0f),-Vector3.down,out Hit5,0.5f)) {
            Debug.DrawRay(transform.position + new Vector3(0f,0.4f,0f),-Vector3.down * 0.5f,Color.red);
            if (Hit5.collider.gameObject.tag == "Collider") {
                transform.position = new Vector3(transform.position.x,transform.position.y - 3f * Time.deltaTime,transform.position.z);
            }
        }
    }
}
