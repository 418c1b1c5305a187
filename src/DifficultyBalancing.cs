/*
 * Sets this rigidbody's linear drag once at start. The value depends first on which track marker
 * object exists and then on which car marker object exists. The track tests form one else-if
 * chain, so only the first match counts, and every matched branch waits one second before it
 * checks the car markers. With no track marker, drag is set to 0.1 at once, without waiting.
 */
using System.Collections;
using System;
[Serializable]
public class DifficultyBalancing : UnityEngine.MonoBehaviour
{
    public DifficultyBalancing() { }
    public virtual System.Collections.IEnumerator Start()
    {
        //OVT
        if (UnityEngine.GameObject.Find("OVF"))
        {
            // Until this wait ends, drag keeps whatever value the rigidbody already had. Car
            // markers are looked up only after the second has passed.
            yield return new UnityEngine.WaitForSeconds(1);
            // Example: on OVF with goliathsingle present, drag becomes 0.1037; with no
            // goliathsingle it falls back to 0.1.
            if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.1037f;
            else
                this.rigidbody.drag = 0.1f;
        }
        else if (UnityEngine.GameObject.Find("SWF2"))
        {
            // SWF2 is reached only when no object named OVF exists, because Find matches exact
            // names.
            yield return new UnityEngine.WaitForSeconds(1);
            if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.1055f;
            else
                this.rigidbody.drag = 0.1f;
        }
        else if (UnityEngine.GameObject.Find("SWR2"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            // STIN is tested before goliathsingle, so if both exist STIN's 0.1017 wins; with
            // neither, drag is 0.1.
            if (UnityEngine.GameObject.Find("STIN") != null)
                this.rigidbody.drag = 0.1017f;
            else if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.1065f;
            else
                this.rigidbody.drag = 0.1f;
        }
        else if (UnityEngine.GameObject.Find("ALPF"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            // Same values as the OVF branch: 0.1037 with goliathsingle, otherwise 0.1.
            if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.1037f;
            else
                this.rigidbody.drag = 0.1f;
        }
        else if (UnityEngine.GameObject.Find("ALPR"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            // goliathsingle gives 0.1046; any other car gives 0.1.
            if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.1046f;
            else
                this.rigidbody.drag = 0.1f;
        }
        else if (UnityEngine.GameObject.Find("AZF2"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            // The order matters in the same way here: STIN gives 0.101, then goliathsingle 0.109,
            // and any other car 0.104.
            if (UnityEngine.GameObject.Find("STIN") != null)
                this.rigidbody.drag = 0.101f;
            else if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.109f;
            else
                this.rigidbody.drag = 0.104f;
        }
        else if (UnityEngine.GameObject.Find("AZR"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            // This branch has no final else, so with neither dukesingle nor goliathsingle present,
            // drag stays at its value from before Start.
            if (UnityEngine.GameObject.Find("dukesingle") != null)
                this.rigidbody.drag = 0.109f;
            else if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.107f;
        }
        //MetroCity
        else if (UnityEngine.GameObject.Find("Metro"))
        {
            // Metro is checked before MetroR, so the MetroR branch runs only when no object is
            // named exactly Metro.
            yield return new UnityEngine.WaitForSeconds(1);
            // Only goliathsingle changes drag here; other cars keep their existing drag.
            if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.105f;
        }
        else if (UnityEngine.GameObject.Find("MetroR"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.108f;
        }
        //NeonCity
        else if (UnityEngine.GameObject.Find("NEON"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            // dukesingle gets 0.087, the lowest drag this method sets; goliathsingle gets 0.1092,
            // and other cars get 0.1035.
            if (UnityEngine.GameObject.Find("dukesingle") != null)
                this.rigidbody.drag = 0.087f;
            else if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.1092f;
            else
                this.rigidbody.drag = 0.1035f;
        }
        else if (UnityEngine.GameObject.Find("NEONR"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            // With neither car marker present, nothing is assigned and the previous drag remains.
            if (UnityEngine.GameObject.Find("dukesingle") != null)
                this.rigidbody.drag = 0.102f;
            else if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.10935f;
        }
        //theme park
        else if (UnityEngine.GameObject.Find("THEMEPARK"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            // THEMEPARK is matched before THEMEPARKREVERSE. Here dukesingle gives 0.115,
            // goliathsingle 0.1155, and others 0.11.
            if (UnityEngine.GameObject.Find("dukesingle") != null)
                this.rigidbody.drag = 0.115f;
            else if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.1155f;
            else
                this.rigidbody.drag = 0.11f;
        }
        else if (UnityEngine.GameObject.Find("THEMEPARKREVERSE"))
        {
            yield return new UnityEngine.WaitForSeconds(1);
            // STIN comes first, then dukesingle, then goliathsingle; with both dukesingle and
            // goliathsingle present, the result is 0.113.
            if (UnityEngine.GameObject.Find("STIN") != null)
                this.rigidbody.drag = 0.115f;
            else if (UnityEngine.GameObject.Find("dukesingle") != null)
                this.rigidbody.drag = 0.113f;
            else if (UnityEngine.GameObject.Find("goliathsingle") != null)
                this.rigidbody.drag = 0.1155f;
            else
                this.rigidbody.drag = 0.11f;
        }
        else
            this.rigidbody.drag = 0.1f;
    }
    public virtual void Main() { }
}
