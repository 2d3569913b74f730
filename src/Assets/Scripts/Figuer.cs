/*
 * Makes a figure occasionally show a speech bubble. A looping coroutine waits a random 20 to 60
 * seconds, activates the parent of talk_txt, and fills it with a line chosen by the GameObject's
 * name. It hides the bubble after 4 seconds and repeats.
 */
using UnityEngine;
using System.Collections;

public class Figuer : MonoBehaviour
{
    /// <summary>
    /// Must be assigned and have a parent; that parent is the bubble toggled on and off.
    /// </summary>
    public TextMesh talk_txt;

    void Start()
    {
        StartCoroutine("talk");
    }

    IEnumerator talk()
    {
        while(true)
        {
            // Random.Range with floats includes both ends, so a pause can be any length from 20 to
            // 60 seconds.
            yield return new WaitForSeconds(Random.Range(20f, 60f));
            
            talk_txt.transform.parent.gameObject.SetActive(true);
            talk_txt.text = GetFiguerText();
            // The bubble stays up for 4 seconds, and the next random wait begins only after it
            // hides.
            yield return new WaitForSeconds(4f);
            
            talk_txt.transform.parent.gameObject.SetActive(false);
        }
    }

    string GetFiguerText()
    {
        // Stays empty when the name matches none of the cases, so an unlisted figure shows an
        // empty bubble.
        string text=string.Empty;
        int n=0;
        
        // The name comparison is exact and case-sensitive, so renaming the object in the scene
        // changes which lines it speaks.
        if(this.gameObject.name.Equals("betman"))
        {
            // Integer Random.Range excludes the maximum, so n is 0 or 1 and each of the two lines
            // has an even chance.
            n = Random.Range(0, 2);
            if(n==0) text = "난 배트맨피규어~";
            else if(n==1) text = "사실 난 김덕봉ㅎ";
        }
        else if(this.gameObject.name.Equals("superman"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "슈퍼맨 간다\n길을 비켜라~";
            else if(n==1) text = "사실 난 김무스^^";
        }
        else if(this.gameObject.name.Equals("baby"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "웅애~ 쪽쪽\n역시 공갈은 맛쪙~";
            else if(n==1) text = "김덕봉 애기때임ㅎ";
        }
        else if(this.gameObject.name.Equals("ebulle"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "김덕봉 전생 모습.\n지렁이ㅎㅎ";
            else if(n==1) text = "업보가 많았다..";
        }
        else if(this.gameObject.name.Equals("girl"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "가발쓴 김덕봉?\n미안ㅜㅡ";
            else if(n==1) text = "여러분 안녕~^^";
        }
        else if(this.gameObject.name.Equals("hulk"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "헐퀴~~\n내가 왜 여기있느냐!";
            else if(n==1) text = "나 화났뜨아아!";
        }
        else if(this.gameObject.name.Equals("worrior"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "김덕봉은\n내가 지킨다!!";
            else if(n==1) text = "용돈좀...";
        }
        else if(this.gameObject.name.Equals("god"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "이 코가 니코냐?\n덕봉이코 왜그럼?";
            else if(n==1) text = "에헴~ 캬악~~~\n투엑!";
        }
        else if(this.gameObject.name.Equals("bee"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "앵~앵~앵\n밖으로 나가고싶다.";
            else if(n==1) text = "왜 내얼굴이\n김덕봉같이 생겼냐..";
        }
        else if(this.gameObject.name.Equals("husuabi"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "나는 지푸라기로\n만들어졌지..";
            else if(n==1) text = "내가 이곳을\n지킬거야..";
        }
        else if(this.gameObject.name.Equals("ironman"))
        {
            n = Random.Range(0, 2);
            if(n==0) text = "난 아이언덕봉!\n멋지지?";
            else if(n==1) text = "피규어의\n끝판왕이지롱!!";
        }
        
        return text;
    }
}
