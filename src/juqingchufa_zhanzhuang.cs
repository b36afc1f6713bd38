/*
 * An empty MonoBehaviour; attaching it adds no fields and no behavior.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using ralretix;
using UnityEngine.EventSystems;
using Facepunch.Steamworks;
using System.Security.Cryptography;

public class juqingchufa_zhanzhuang : MonoBehaviour
{

  
}
