/*
 * Shows a spinner while a texture is fetched over WWW, then hides the spinner and shows the
 * texture child. URLLoadAndSave records both paths, shows the spinner and starts the StartLoading
 * coroutine. On success the coroutine passes the texture to LoadingComplete and then to SaveFile.
 * Both children are found once in Awake, so they must exist before any load call.
 */
using System.Collections;
using UnityEngine;
using System.IO;
using System.Net;

public class LoadingAssert: BaseEventBehaviour {
  
  
  private GameObject loadingAnim;
  private GameObject textureObject;
  
  private string savePath;

  private string loadPath;

  private bool isSave=false; 
	
  void Awake () {
	  loadingAnim = transform.Find("LoadingAnim").gameObject;
	  textureObject = transform.Find("Texture").gameObject;
  }
  
  

  public void SimpleLoad(string url){
	  if (string.IsNullOrEmpty(url)) {
		  return;
	  }
  }

  public void URLLoadAndSave(string loadPath,string savePath){	
    
    this.loadPath = loadPath;
    this.savePath = savePath;
    if (!loadingAnim.activeSelf) {
	  loadingAnim.SetActive(true);
    }
    // StartCoroutine runs only up to the first yield here, so the texture is hidden on the next
    // line before any result can show it again.
    StartCoroutine(StartLoading());
    UpdateTextureActive(false);
  }
  
  public void Load(string loadPath){
     this.loadPath = loadPath;
     if (!loadingAnim.activeSelf) {
	  loadingAnim.SetActive(true);
    }
    
  }
  private void LoadingComplete(Texture2D texture){
     UpdateTexture(texture);
     HideAnim();
  }
  //判断URL是否存在
  private static bool UrlExistsUsingHttpWebRequest(string url) {
    try {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        request.Method = "HEAD";
        request.Timeout = 2000;
        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
        return response.StatusCode == HttpStatusCode.OK;
    } catch (WebException) {
        return false;
    }
 }
  //启动加载
  private IEnumerator StartLoading() {
     WWW www = new WWW(loadPath);
	 NGUIDebug.Log(loadPath);
     yield return www;
     // On error only the message is logged, so the spinner stays visible and the texture stays
     // hidden.
     if (www.error != null) {
        NGUIDebug.Log(www.error);
     } else {         
        Texture2D texture = www.texture;
        LoadingComplete(texture);
        SaveFile(texture);
      }
  }
  
  private void SaveFile(Texture2D texture){
      if (!string.IsNullOrEmpty(savePath)) {
      }
  }
  private void UpdateTexture(Texture2D texture){
     UpdateTextureActive(true);  
  }
  //更新贴图
  private void UpdateTextureActive(bool texActive){
      if (textureObject.activeSelf != texActive) {
	      textureObject.SetActive(texActive);
      }
  }
  //隐藏图片
  private void HideTexture(){
     textureObject.SetActive(false);
  }
  //隐藏动画
  private void HideAnim(){
    if (loadingAnim.activeSelf) {
		   loadingAnim.SetActive(false);
	   }
  }
  
   public void DestoryTexture(){
  }
}
