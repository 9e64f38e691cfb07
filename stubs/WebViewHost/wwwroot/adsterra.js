// Stand-in for Adsterra's ad scripts, which cannot be had here: each function fills or empties the
// container that AdsterraBanner or AdsterraInterstitial renders, with a plain placeholder.
function loadAdsterraBanner() {
    document.getElementById("adsterra-banner-container").textContent = "Publicité";
}

function showAdsterraInterstitial() {
    document.getElementById("adsterra-interstitial-container").textContent = "Publicité";
}

function hideAdsterraInterstitial() {
    const container = document.getElementById("adsterra-interstitial-container");
    if (container) {
        container.textContent = "";
    }
}
