using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class WinConditionMediatior : Mediator
    {
        [Inject]
        public WinConditionView View { get; set; }

        [Inject]
        public GameWinSignal gameWinSignal { get; set; }

        [Inject]
        public StartDoorAnimationSignal doorAnimateSignal { get; set; }

        public override void OnRegister()
        {
            gameWinSignal.AddListener(GameWinHandler);
        }

        public override void OnRemove()
        {
            gameWinSignal.RemoveListener(GameWinHandler);
        }

        /// <summary>
        /// Winning shows the win screen and is the ritual's cue to open the door.
        /// </summary>
        private void GameWinHandler()
        {
            View.ShowWinScreen();
            doorAnimateSignal.Dispatch();
        }
    }
}
