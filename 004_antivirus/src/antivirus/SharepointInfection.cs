/*
 * Extends an infection record with a Sharepoint item and adds that item as an extra line of detail
 * text.
 */
namespace antivirus
{
    class SharepointInfection : Infection
    {
        public string Item { get; set; }

        /// <summary>
        /// Copies the shared infection fields; Item is not set here and stays null until assigned.
        /// </summary>
        public SharepointInfection(Infection infection)
        {
            this.ID = infection.ID;
            this.FoundDate = infection.FoundDate;
            this.SigName = infection.SigName;
            this.SigID = infection.SigID;
            this.FileSize = infection.FileSize;
            this.FoundType = infection.FoundType;
            this.Origin = infection.Origin;
            this.Suggestion = infection.Suggestion;
            this.EntryState = infection.EntryState;
        }

        public override string GetDetailText()
        {
            var text = base.GetDetailText();

            text += "Item: " + this.Item + "\r\n";

            return text;
        }
    }
}
