/*
 * Each frame, eases this object's x and then y toward Personagem using Mathf.SmoothDamp over
 * roughly ValorSuavizacao seconds, leaving z unchanged.
 */
using UnityEngine;

public class CameraSua : MonoBehaviour
{
    public Transform Personagem;
    public float ValorSuavizacao = 0.3f;
    /// <summary>
    /// SmoothDamp stores each axis's current speed here, so the value must persist between frames.
    /// </summary>
    public Vector2 Velocidade;

    public void Update()
    {
        float newposition = Mathf.SmoothDamp(this.transform.position.x, Personagem.position.x, ref Velocidade.x, ValorSuavizacao);
        this.transform.position = new Vector3(newposition, this.transform.position.y, this.transform.position.z);

        newposition = Mathf.SmoothDamp(this.transform.position.y, Personagem.position.y, ref Velocidade.y, ValorSuavizacao);
        this.transform.position = new Vector3(this.transform.position.x, newposition, this.transform.position.z);
    }
}
