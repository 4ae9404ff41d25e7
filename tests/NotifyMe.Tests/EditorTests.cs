/*
 * Exercises the channel and rule editors on the UI thread through Ui.Run, the way their dialogs
 * use them. Each test builds its data by hand, loads it with Set, may type into private boxes
 * reached through Ui.Field, and then checks what Get returns or what the control is left holding.
 */
using System.Windows.Forms;
using ClassLibraryGenericDataBase;
using ClassLibraryNotification;
using Xunit;

namespace NotifyMe.Tests
{
    /// <summary>The editors of channels and rules, loaded and read back as their dialogs do.</summary>
    public class EditorTests
    {
        private static ChannelProcessorSet OneChannel()
        {
            // Gives a new set on every call, so reloading an editor with it hands over new objects
            // rather than the ones already shown.
            ChannelProcessor Temperature = new ChannelProcessor(1) { ChannelName = "CH1", TableName = "CH1", AliasName = "Temperature", Unit = "C" };
            Temperature.RuleSet.Add(new ChnlMsgRuleDataControl("CH1", 7, true, 30, ">", "Too hot", "Aux"));
            ChannelProcessorSet Set = new ChannelProcessorSet();
            Set.AddChannel(Temperature);
            return Set;
        }

        [Fact]
        public void ChannelRuleWithAThresholdBeyondTheSpinnerKeepsItsMessageAndActionsThroughTheEditor()
        {
            Ui.Run(() =>
            {
                UserInfoDataControl Alice = new UserInfoDataControl { UserName = "Alice", EmailAddress = "alice@example.com" };
                // A threshold of 5e9 is beyond what the editor can hold; after the round trip it
                // is expected to be cut to 999999999, while the message and the single e-mail
                // action survive.
                ChnlMsgRuleDataControl Rule = new ChnlMsgRuleDataControl("CH1", 7, true, 5e9, ">", "Too hot", "Aux");
                Rule.ActionSet.Add(new MsgActionDataControl(7, 3, Alice.ID, MsgActionDataControl.MsgNotifyType.Email) { UserCtrl = Alice });
                using (ChnlMsgRuleEditControl Editor = new ChnlMsgRuleEditControl { UserInfoSet = new UserInfoDataList { Alice } })
                {
                    Editor.Set(Rule);
                    // Get must return the same object that was given to Set, so edits land in
                    // place.
                    Assert.Same(Rule, Editor.Get());
                }
                // The expected message ends in a space that the rule was not created with.
                Assert.Equal(("Too hot ", 999999999D), (Rule.FormattedMessage, Rule.Threshold));
                Assert.Equal(Alice, Assert.Single(Rule.ActionSet).UserCtrl);
            });
        }

        [Fact]
        public void LoadingAnotherRuleListDisposesTheEditorsOfTheLastOne()
        {
            Ui.Run(() =>
            {
                using (ChnlMsgRuleListEditControl Channel = new ChnlMsgRuleListEditControl())
                using (StnMsgRuleListEditControl Station = new StnMsgRuleListEditControl())
                {
                    StnMsgRuleDataList StationRules = new StnMsgRuleDataList { new StnMsgRuleDataControl(5, true, "", "") };
                    // Each list is loaded twice. The editor taken from PanelRule after the first
                    // load must be disposed by the second load, and the panel must then hold
                    // exactly one editor.
                    Channel.Set(OneChannel().GetChannelByNumber(1));
                    Station.Set("GS1001", StationRules);
                    Control ChannelEditor = Ui.Field<Panel>(Channel, "PanelRule").Controls[0], StationEditor = Ui.Field<Panel>(Station, "PanelRule").Controls[0];

                    Channel.Set(OneChannel().GetChannelByNumber(1));
                    Station.Set("GS1001", StationRules);
                    Assert.True(ChannelEditor.IsDisposed && StationEditor.IsDisposed);
                    Assert.Single(Ui.Field<Panel>(Channel, "PanelRule").Controls);
                }
            });
        }

        [Fact]
        public void ChannelBoxThatDoesNotParseKeepsTheChannelsValue()
        {
            Ui.Run(() =>
            {
                ChannelProcessor Channel = new ChannelProcessor(1) { OffSet = 1.5, Multiplier = 2, FullVoltage = 5 };
                using (ChannelBasicInfoEditControl Editor = new ChannelBasicInfoEditControl())
                {
                    Editor.Set(Channel, LoggerModelType.LoggerModelStandard, false);
                    // "abc" and an empty box don't parse, so Get is expected to keep OffSet 1.5
                    // and Multiplier 2; only the parsable 3.3 replaces FullVoltage 5.
                    Ui.Field<MaskedTextBox>(Editor, "MaskedTextBoxChannelOffSet").Text = "abc";
                    Ui.Field<MaskedTextBox>(Editor, "MaskedTextBoxChannelMultiplier").Text = "";
                    Ui.Field<MaskedTextBox>(Editor, "MaskedTextBoxChannelFullVoltage").Text = "3.3";
                    Editor.Get(Channel);
                }
                Assert.Equal((1.5, 2D, 3.3), (Channel.OffSet, Channel.Multiplier, Channel.FullVoltage));
            });
        }

        [Fact]
        public void ChannelSelectorLoadedWithNoChannelsHasNoChannelSelected()
        {
            Ui.Run(() =>
            {
                using (FrmChannelSelector Selector = new FrmChannelSelector())
                {
                    Selector.Set(OneChannel());
                    Assert.Equal("CH1", Selector.SelectedChannelProcessor.ChannelName);
                    // Loading an empty set after one that selected CH1 must clear the selection
                    // rather than keep the old channel.
                    Selector.Set(new ChannelProcessorSet());
                    Assert.Null(Selector.SelectedChannelProcessor);
                }
            });
        }
    }
}
