/*
 * Signature popup. Submitting sends the input's text as an HPChangeSignature message with opcode
 * 6011; show and hide do nothing.
 */
using UnityEngine;

public class ChangeSiginUIContent : KUIContent
{
    private UIInput input;

    void Awake()
    {
        base.Awake();
        input = transform.Find("txt/Input").GetComponent<UIInput>();
    }

    public override void show()
    {
    }
    public override void hide()
    {
    }

    public void oninputSubmit()
    {
        Player.HPChangeSignature hc = new Player.HPChangeSignature();
        hc.signature = input.value;
        PacketManager.getInstance().sendProto(6011, hc);
        // The popup closes right after sending, without waiting for a server reply.
        onClose();
    }

    public void onClose()
    {
        UIManager.Instance.HidePop(this.gameObject);
    }
}
