namespace Ixviro.MessageBroker.Orchestrations {
    
    
    /// <summary>
    /// The child orchestration. It sends its copy to the target system, initializing a MsgIdCorrType
    /// correlation from the copy's MsgId, receives the Response that follows that correlation, and
    /// hands the Response to the parent on the parent's FromChild port.
    /// </summary>
    internal sealed class SendRecipientRequest : Microsoft.BizTalk.XLANGs.BTXEngine.BTXService {
        
        internal SndRequestTargetPortType SndRequestTarget;
        
        internal RcvResponseTargetPortType RcvResponseTarget;
        
        internal FromChildPortType FromChild;
        
        private __messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest RecipientRequest;
        
        public SendRecipientRequest(Microsoft.XLANGs.Core.Context ctx, __messagetype_Ixviro_MessageBroker_Schemas_RecipientRequest RecipientRequest, FromChildPortType FromChild) : 
                base(ctx) {
            this.SndRequestTarget = new SndRequestTargetPortType(0, this);
            this.RcvResponseTarget = new RcvResponseTargetPortType(1, this);
            this.FromChild = FromChild;
            this.RecipientRequest = RecipientRequest;
        }
        
        public override void Run() {
            MsgIdCorrType MsgIdCorr = new MsgIdCorrType();
            this.SndRequestTarget.SendMessage(SndRequestTargetPortType.SendToTarget, this.RecipientRequest, MsgIdCorr);
            __messagetype_Ixviro_MessageBroker_Schemas_Response Response = new __messagetype_Ixviro_MessageBroker_Schemas_Response("Response", this.Context);
            this.RcvResponseTarget.ReceiveMessage(RcvResponseTargetPortType.ReceiveFromTarget, Response, MsgIdCorr);
            this.FromChild.SendMessage(FromChildPortType.ReceiveResponse, Response, null);
        }
    }
}
